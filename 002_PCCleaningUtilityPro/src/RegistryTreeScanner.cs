/*
 * Walks a current-user registry subtree recursively and reports each key visited to keyVisited.
 * For subkeys whose names match either of two names, it checks whether the file named by the key's
 * default value exists, and reports a missing file to suspiciousEntry under the System category.
 * ScanRegistryTree opens the root and calls ScanKey. ScanKey recurses only into subkeys that do
 * not match those names. Errors are caught per subkey, so one failing key does not stop its
 * siblings. Handlers are added and removed with lock-free compare-exchange loops.
 */
using Microsoft.Win32;
using Setup;
using System;
using System.Diagnostics;
using System.Security;

public sealed class RegistryTreeScanner : AppState
{
	public delegate void KeyVisitedHandler(string keyPath);

	public delegate bool SuspiciousEntryHandler(string description, string location, string valueName, CleanCategory category);

	/// <summary>
	/// Invoked directly during ScanKey, so a handler must be added before a scan runs.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private RegistryTreeScanner.KeyVisitedHandler keyVisited;

	/// <summary>
	/// Invoked directly when a missing file is found, so a handler must be added before a scan
	/// runs; its bool result is not used.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private RegistryTreeScanner.SuspiciousEntryHandler suspiciousEntry;

	public RegistryTreeScanner()
	{
	}

	/// <summary>
	/// CompareExchange installs the combined delegate only if keyVisited still equals previous. If
	/// another thread changed it in between, the call returns that newer value, which differs from
	/// previous, so the loop retries using it.
	/// </summary>
	public void AddKeyVisited(RegistryTreeScanner.KeyVisitedHandler handler)
	{
		RegistryTreeScanner.KeyVisitedHandler current = keyVisited;
		RegistryTreeScanner.KeyVisitedHandler previous;
		do
		{
			previous = current;
			RegistryTreeScanner.KeyVisitedHandler combined = (RegistryTreeScanner.KeyVisitedHandler)Delegate.Combine(previous, handler);
			current = System.Threading.Interlocked.CompareExchange<RegistryTreeScanner.KeyVisitedHandler>(ref keyVisited, combined, previous);
		}
		while (current != previous);
	}

	/// <summary>
	/// Same retry loop as the add method. Delegate.Remove leaves the list unchanged if the handler
	/// is absent, and yields null when the last handler is removed.
	/// </summary>
	public void RemoveKeyVisited(RegistryTreeScanner.KeyVisitedHandler handler)
	{
		RegistryTreeScanner.KeyVisitedHandler current = keyVisited;
		RegistryTreeScanner.KeyVisitedHandler previous;
		do
		{
			previous = current;
			RegistryTreeScanner.KeyVisitedHandler remaining = (RegistryTreeScanner.KeyVisitedHandler)Delegate.Remove(previous, handler);
			current = System.Threading.Interlocked.CompareExchange<RegistryTreeScanner.KeyVisitedHandler>(ref keyVisited, remaining, previous);
		}
		while (current != previous);
	}

	/// <summary>
	/// Same compare-exchange loop as AddKeyVisited, applied to suspiciousEntry.
	/// </summary>
	public void AddSuspiciousEntry(RegistryTreeScanner.SuspiciousEntryHandler handler)
	{
		RegistryTreeScanner.SuspiciousEntryHandler current = suspiciousEntry;
		RegistryTreeScanner.SuspiciousEntryHandler previous;
		do
		{
			previous = current;
			RegistryTreeScanner.SuspiciousEntryHandler combined = (RegistryTreeScanner.SuspiciousEntryHandler)Delegate.Combine(previous, handler);
			current = System.Threading.Interlocked.CompareExchange<RegistryTreeScanner.SuspiciousEntryHandler>(ref suspiciousEntry, combined, previous);
		}
		while (current != previous);
	}

	public void RemoveSuspiciousEntry(RegistryTreeScanner.SuspiciousEntryHandler handler)
	{
		RegistryTreeScanner.SuspiciousEntryHandler current = suspiciousEntry;
		RegistryTreeScanner.SuspiciousEntryHandler previous;
		do
		{
			previous = current;
			RegistryTreeScanner.SuspiciousEntryHandler remaining = (RegistryTreeScanner.SuspiciousEntryHandler)Delegate.Remove(previous, handler);
			current = System.Threading.Interlocked.CompareExchange<RegistryTreeScanner.SuspiciousEntryHandler>(ref suspiciousEntry, remaining, previous);
		}
		while (current != previous);
	}

	public override string Title()
	{
		string text = TextResources.SoundEventsText();
		return text;
	}

	public override string Description()
	{
		string text = StringTable.ul(1015279538);
		return text;
	}

	public override void ScanRegistryTree()
	{
		try
		{
			// A missing root key skips the scan with no log line.
			using (RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(StringTable.ul(1015279525)))
			{
				if (registryKey != null)
				{
					GetHost().WriteLogLine(StringTable.ul(1015278656));
					// The entire recursive walk runs inside this try, so an error escaping ScanKey
					// ends the scan here.
					ScanKey(registryKey);
				}
			}
		}
		catch (SecurityException ex)
		{
			Logger.WriteErrorLog(string.Format(StringTable.ul(1015278696), ex.Message), 0);
			Console.WriteLine(ex.Message);
		}
		catch (Exception ex2)
		{
			Logger.WriteErrorLog(string.Format(StringTable.ul(1015278696), ex2.Message), 0);
			Console.WriteLine(ex2.Message);
		}
	}

	private void ScanKey(RegistryKey parentKey)
	{
		try
		{
			// If listing subkeys fails, the outer catch ends the scan of this key only; the
			// caller's loop carries on with its next sibling.
			string[] subKeyNames = parentKey.GetSubKeyNames();
			checked
			{
				for (int i = 0; i < subKeyNames.Length; i++)
				{
					string subKeyName = subKeyNames[i];
					try
					{
						// Name matching ignores case. Matching keys are checked as leaves and
						// never recursed into.
						if (string.Equals(subKeyName, StringTable.ul(1015278623), StringComparison.OrdinalIgnoreCase) || string.Equals(subKeyName, StringTable.ul(1015278600), StringComparison.OrdinalIgnoreCase))
						{
							using (RegistryKey registryKey = parentKey.OpenSubKey(subKeyName))
							{
								if (registryKey != null)
								{
									string keyPath = registryKey.ToString();
									// The count is checked before adding, so up to 101 paths are
									// stored: counts 0 through 100 each allow one more.
									if (ScannedPaths.Count <= 100)
									{
										ScannedPaths.Add(keyPath);
									}
									keyVisited(keyPath);
									// The default value is read through the empty name. Non-string
									// data becomes null through "as" and is skipped.
									string fileName = registryKey.GetValue(string.Empty) as string;
									if (!string.IsNullOrEmpty(fileName))
									{
										// The exclusion list and the removable-media flag are
										// passed through to Mutual.FileExists.
										if (!Mutual.FileExists(fileName, GetExclusionList(), GetScanRemovableMedia()))
										{
											this.suspiciousEntry(TextResources.MissingFileReferenceText(), registryKey.Name, StringTable.ul(1015278648), CleanCategory.System);
										}
									}
								}
							}
						}
						else
						{
							if (!string.IsNullOrEmpty(subKeyName))
							{
								using (RegistryKey subKey = parentKey.OpenSubKey(subKeyName))
								{
									if (subKey != null)
									{
										keyVisited(subKey.ToString());
										// Recursion depth follows key depth. The using block
										// disposes each child only after its whole subtree is
										// done.
										ScanKey(subKey);
									}
								}
							}
						}
					}
					catch (Exception ex)
					{
						// A failure on one subkey is logged, and the loop moves on to the next
						// name.
						Logger.WriteErrorLog(string.Format(StringTable.ul(1015278696), ex.Message), 0);
						Console.WriteLine(ex.Message);
					}
				}
			}
		}
		catch (Exception ex2)
		{
			Logger.WriteErrorLog(string.Format(StringTable.ul(1015278696), ex2.Message), 0);
			Console.WriteLine(ex2.Message);
		}
	}
}
