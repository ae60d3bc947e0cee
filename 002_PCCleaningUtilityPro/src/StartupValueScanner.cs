/*
 * Reads every value under two local-machine registry keys and passes each value's data to
 * valueScanned. An entry is reported to suspiciousValue under System when none of these is an
 * existing file: the data, the name, or the data combined with the name. ScanStartupValues opens
 * both keys in one using block and hands each to ScanRunKey, which skips a null key. TargetExists
 * tries the file checks in order and stops at the first one that succeeds.
 */
using Microsoft.Win32;
using Setup;
using System;
using System.Diagnostics;
using System.IO;
using System.Security;

public sealed class StartupValueScanner : AppState
{
	public delegate void ValueScannedHandler(string value);

	public delegate bool SuspiciousValueHandler(string description, string location, string valueName, CleanCategory category);

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private StartupValueScanner.ValueScannedHandler valueScanned;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private StartupValueScanner.SuspiciousValueHandler suspiciousValue;

	public StartupValueScanner()
	{
	}

	/// <summary>
	/// Compare-exchange retry loop: the new delegate is stored only if valueScanned still equals
	/// previous, otherwise the loop retries with the newer value.
	/// </summary>
	public void AddValueScanned(StartupValueScanner.ValueScannedHandler handler)
	{
		StartupValueScanner.ValueScannedHandler current = valueScanned;
		StartupValueScanner.ValueScannedHandler previous;
		do
		{
			previous = current;
			StartupValueScanner.ValueScannedHandler combined = (StartupValueScanner.ValueScannedHandler)Delegate.Combine(previous, handler);
			current = System.Threading.Interlocked.CompareExchange<StartupValueScanner.ValueScannedHandler>(ref valueScanned, combined, previous);
		}
		while (current != previous);
	}

	/// <summary>
	/// Removing a handler that was never added leaves the list unchanged; removing the last one
	/// leaves null.
	/// </summary>
	public void RemoveValueScanned(StartupValueScanner.ValueScannedHandler handler)
	{
		StartupValueScanner.ValueScannedHandler current = valueScanned;
		StartupValueScanner.ValueScannedHandler previous;
		do
		{
			previous = current;
			StartupValueScanner.ValueScannedHandler remaining = (StartupValueScanner.ValueScannedHandler)Delegate.Remove(previous, handler);
			current = System.Threading.Interlocked.CompareExchange<StartupValueScanner.ValueScannedHandler>(ref valueScanned, remaining, previous);
		}
		while (current != previous);
	}

	public void AddSuspiciousValue(StartupValueScanner.SuspiciousValueHandler handler)
	{
		StartupValueScanner.SuspiciousValueHandler current = suspiciousValue;
		StartupValueScanner.SuspiciousValueHandler previous;
		do
		{
			previous = current;
			StartupValueScanner.SuspiciousValueHandler combined = (StartupValueScanner.SuspiciousValueHandler)Delegate.Combine(previous, handler);
			current = System.Threading.Interlocked.CompareExchange<StartupValueScanner.SuspiciousValueHandler>(ref suspiciousValue, combined, previous);
		}
		while (current != previous);
	}

	public void RemoveSuspiciousValue(StartupValueScanner.SuspiciousValueHandler handler)
	{
		StartupValueScanner.SuspiciousValueHandler current = suspiciousValue;
		StartupValueScanner.SuspiciousValueHandler previous;
		do
		{
			previous = current;
			StartupValueScanner.SuspiciousValueHandler remaining = (StartupValueScanner.SuspiciousValueHandler)Delegate.Remove(previous, handler);
			current = System.Threading.Interlocked.CompareExchange<StartupValueScanner.SuspiciousValueHandler>(ref suspiciousValue, remaining, previous);
		}
		while (current != previous);
	}

	public override string Title()
	{
		string text = TextResources.HelpFilesText();
		return text;
	}

	public override string Description()
	{
		string text = StringTable.ul(1015279467);
		return text;
	}

	public override void ScanStartupValues()
	{
		try
		{
			// Either key may be null. The using statement skips disposal of null, and ScanRunKey
			// skips it too.
			using (RegistryKey runKey = Registry.LocalMachine.OpenSubKey(StringTable.ul(1015279362)), runOnceKey = Registry.LocalMachine.OpenSubKey(StringTable.ul(1015279407)))
			{
				this.ScanRunKey(runKey);
				// The second key is scanned only after the first finishes. An exception in the
				// first skips the second and goes to the catch blocks.
				this.ScanRunKey(runOnceKey);
			}
		}
		catch (SecurityException ex)
		{
			Logger.WriteErrorLog(string.Format(StringTable.ul(1015279601), ex.Message), 0);
		}
		catch (Exception ex2)
		{
			Logger.WriteErrorLog(string.Format(StringTable.ul(1015279601), ex2.Message), 0);
		}
	}

	private void ScanRunKey(RegistryKey key)
	{
		if (key != null)
		{
			GetHost().WriteLogLine(StringTable.ul(1015279588) + key.Name);
			string[] valueNames = key.GetValueNames();
			for (int i = 0; i < valueNames.Length; i++)
			{
				string text = valueNames[i];
				// Non-string data such as a DWORD becomes null here. It is still recorded and
				// reported, but TargetExists treats it as present.
				string text2 = key.GetValue(text) as string;
				// Up to 101 entries are stored, because the count is checked before each add.
				if (ScannedPaths.Count <= 100)
				{
					ScannedPaths.Add(text2);
				}
				this.valueScanned(text2);
				if (!TargetExists(text, text2))
				{
					// The key path and the value name together pinpoint the flagged entry.
					this.suspiciousValue(TextResources.MissingFileReferenceText(), key.ToString(), text, CleanCategory.System);
				}
			}
		}
	}

	/// <summary>
	/// Returns true when either string is null or empty, so an unnamed default value or non-string
	/// data is never flagged.
	/// </summary>
	private bool TargetExists(string valueName, string valueData)
	{
		checked
		{
			bool result;
			if (string.IsNullOrEmpty(valueName) || string.IsNullOrEmpty(valueData))
			{
				result = true;
			}
			else
			{
				if (Mutual.FileExists(valueData, GetExclusionList(), GetScanRemovableMedia()))
				{
					result = true;
				}
				else
				{
					if (Mutual.FileExists(valueName, GetExclusionList(), GetScanRemovableMedia()))
					{
						result = true;
					}
					else
					{
						// The invalid-character check runs before Path.Combine, which rejects such
						// characters. For example, data "C:\Tools" and name "run.exe" are checked
						// as "C:\Tools\run.exe".
						if ((valueData + valueName).IndexOfAny(Path.GetInvalidPathChars()) < 0 && Mutual.FileExists(Path.Combine(valueData, valueName), GetExclusionList(), GetScanRemovableMedia()))
						{
							result = true;
						}
						else
						{
							result = false;
						}
					}
				}
			}
			return result;
		}
	}
}
