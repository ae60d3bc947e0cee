/*
 * Scans the subkeys of an uninstall path in both the local-machine and current-user hives, plus a
 * second path on 64-bit systems. It flags subkeys that have no named values, no default value and
 * no subkeys. Every subkey examined is recorded and passed to keyScanned. A set of names,
 * including one built from LabelSetup.LabelNameNoSpace, is skipped. Each empty key is reported to
 * suspiciousKey under System with its full path.
 */
using Microsoft.Win32;
using Setup;
using System;
using System.Diagnostics;
using System.Security;

public sealed class UninstallKeyScanner : AppState
{
	public delegate void KeyScannedHandler(string keyPath);

	public delegate bool SuspiciousKeyHandler(string description, string location, string valueName, CleanCategory category);

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private UninstallKeyScanner.KeyScannedHandler keyScanned;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private UninstallKeyScanner.SuspiciousKeyHandler suspiciousKey;

	public UninstallKeyScanner()
	{
	}

	/// <summary>
	/// Compare-exchange retry loop: the combined delegate is stored only if keyScanned still equals
	/// previous, otherwise the loop retries with the newer value.
	/// </summary>
	public void AddKeyScanned(UninstallKeyScanner.KeyScannedHandler handler)
	{
		UninstallKeyScanner.KeyScannedHandler current = keyScanned;
		UninstallKeyScanner.KeyScannedHandler previous;
		do
		{
			previous = current;
			UninstallKeyScanner.KeyScannedHandler combined = (UninstallKeyScanner.KeyScannedHandler)Delegate.Combine(previous, handler);
			current = System.Threading.Interlocked.CompareExchange<UninstallKeyScanner.KeyScannedHandler>(ref keyScanned, combined, previous);
		}
		while (current != previous);
	}

	/// <summary>
	/// Delegate.Remove returns the list unchanged when the handler is absent, and null when the
	/// last handler is removed.
	/// </summary>
	public void RemoveKeyScanned(UninstallKeyScanner.KeyScannedHandler handler)
	{
		UninstallKeyScanner.KeyScannedHandler current = keyScanned;
		UninstallKeyScanner.KeyScannedHandler previous;
		do
		{
			previous = current;
			UninstallKeyScanner.KeyScannedHandler remaining = (UninstallKeyScanner.KeyScannedHandler)Delegate.Remove(previous, handler);
			current = System.Threading.Interlocked.CompareExchange<UninstallKeyScanner.KeyScannedHandler>(ref keyScanned, remaining, previous);
		}
		while (current != previous);
	}

	public void AddSuspiciousKey(UninstallKeyScanner.SuspiciousKeyHandler handler)
	{
		UninstallKeyScanner.SuspiciousKeyHandler current = suspiciousKey;
		UninstallKeyScanner.SuspiciousKeyHandler previous;
		do
		{
			previous = current;
			UninstallKeyScanner.SuspiciousKeyHandler combined = (UninstallKeyScanner.SuspiciousKeyHandler)Delegate.Combine(previous, handler);
			current = System.Threading.Interlocked.CompareExchange<UninstallKeyScanner.SuspiciousKeyHandler>(ref suspiciousKey, combined, previous);
		}
		while (current != previous);
	}

	public void RemoveSuspiciousKey(UninstallKeyScanner.SuspiciousKeyHandler handler)
	{
		UninstallKeyScanner.SuspiciousKeyHandler current = suspiciousKey;
		UninstallKeyScanner.SuspiciousKeyHandler previous;
		do
		{
			previous = current;
			UninstallKeyScanner.SuspiciousKeyHandler remaining = (UninstallKeyScanner.SuspiciousKeyHandler)Delegate.Remove(previous, handler);
			current = System.Threading.Interlocked.CompareExchange<UninstallKeyScanner.SuspiciousKeyHandler>(ref suspiciousKey, remaining, previous);
		}
		while (current != previous);
	}

	public override string Title()
	{
		string text = TextResources.InstalledProgramsText();
		return text;
	}

	public override string Description()
	{
		string text = StringTable.ul(1015273033);
		return text;
	}

	public override void ScanUninstallEntries()
	{
		try
		{
			// The opened keys are passed straight in. ScanUninstallKey closes each one and ignores
			// null.
			this.ScanUninstallKey(Registry.LocalMachine.OpenSubKey(StringTable.ul(1015273062)));
			this.ScanUninstallKey(Registry.CurrentUser.OpenSubKey(StringTable.ul(1015273062)));
			// On a 64-bit OS the second path is scanned in both hives.
			if (Mutual.Is64BitOS)
			{
				this.ScanUninstallKey(Registry.LocalMachine.OpenSubKey(StringTable.ul(1015272983)));
				this.ScanUninstallKey(Registry.CurrentUser.OpenSubKey(StringTable.ul(1015272983)));
			}
		}
		catch (SecurityException ex)
		{
			Logger.WriteErrorLog(string.Format(StringTable.ul(1015272972), ex.Message), 0);
			Console.WriteLine(ex.Message);
		}
		catch (Exception ex2)
		{
			Logger.WriteErrorLog(string.Format(StringTable.ul(1015272972), ex2.Message), 0);
			Console.WriteLine(ex2.Message);
		}
	}

	private void ScanUninstallKey(RegistryKey key)
	{
		if (key != null)
		{
			GetHost().WriteLogLine(StringTable.ul(1015268091) + key.Name + StringTable.ul(1015272997));
			string[] subKeyNames = key.GetSubKeyNames();
			for (int i = 0; i < subKeyNames.Length; i++)
			{
				string text = subKeyNames[i];
				// These comparisons are exact and case-sensitive. The last name is built by
				// formatting the label name without spaces.
				bool isIgnored = text == StringTable.ul(1015273158) || text == StringTable.ul(1015273206) || text == StringTable.ul(1015273191) || text == StringTable.ul(1015273105) || text == StringTable.ul(1015268781) || text == StringTable.ul(1015273090) || text == StringTable.ul(1015273141) || text == string.Format(StringTable.ul(1015273129), LabelSetup.LabelNameNoSpace);
				if (!isIgnored)
				{
					// The subkey is opened writable. If the open is denied, the exception stops
					// the rest of the scan in ScanUninstallEntries. A null result counts as not
					// empty.
					if (IsEmptyKey(key.OpenSubKey(text, true)))
					{
						// The location is the parent path, a separator, and the subkey name. The
						// value name is empty because the whole key is the entry being reported.
						this.suspiciousKey(TextResources.EmptyUninstallEntryText(), key.Name + StringTable.ul(1015273311) + text, string.Empty, CleanCategory.System);
					}
				}
			}
			key.Close();
		}
	}

	private bool IsEmptyKey(RegistryKey key)
	{
		checked
		{
			bool result;
			// A key that could not be opened is never reported as empty.
			if (key == null)
			{
				result = false;
			}
			else
			{
				string keyPath = key.ToString();
				// The count is checked before the add, so up to 101 paths are stored.
				if (ScannedPaths.Count <= 100)
				{
					ScannedPaths.Add(keyPath);
				}
				keyScanned(keyPath);
				int valueCount = key.ValueCount;
				int subKeyCount = key.SubKeyCount;
				// A default value that ValueCount did not count still makes the key non-empty.
				if (valueCount == 0)
				{
					if (key.GetValue(string.Empty) != null)
					{
						valueCount = 1;
					}
				}
				// The key counts as empty only if both counts are zero. For example, 0 values and
				// 1 subkey gives false.
				result = (valueCount == 0 && subKeyCount == 0);
			}
			return result;
		}
	}
}
