using Microsoft.Win32;
using Setup;
using System;
using System.IO;

/// <summary>
/// A registry section whose entries name files or folders that must exist.
/// </summary>
public abstract class RegistrySection : AppState
{
	protected Action<string> itemVisited;

	protected Func<string, string, string, CleanCategory, bool> problemFound;

	public override void Execute()
	{
		try
		{
			Scan();
		}
		catch (Exception ex)
		{
			Logger.WriteErrorLog(string.Format("{0}: {1}", GetType().Name, ex.Message), 0);
		}
	}

	protected abstract void Scan();

	protected void ScanKey(RegistryKey hive, string path, Action<RegistryKey> check)
	{
		using (RegistryKey key = hive.OpenSubKey(path))
		{
			if (key != null)
			{
				GetHost().WriteLogLine(StringTable.ul(1015268091) + key.Name);
				check(key);
			}
		}
	}

	protected void CheckValues(RegistryKey key, string folder)
	{
		foreach (string name in key.GetValueNames())
		{
			CheckPath(key, name.Length == 0 ? StringTable.ul(1015278648) : name, key.GetValue(name) as string, folder);
		}
	}

	// Reports the entry when the file or folder it names does not exist; a bare name is looked for in folder.
	protected void CheckPath(RegistryKey key, string valueName, string path, string folder)
	{
		try
		{
			if (string.IsNullOrEmpty(path))
			{
				return;
			}
			path = Environment.ExpandEnvironmentVariables(path.Trim().Trim('"'));
			if (folder != null && !Path.IsPathRooted(path))
			{
				path = Path.Combine(folder, path);
			}
			if (ScannedPaths.Count <= 100)
			{
				ScannedPaths.Add(path);
			}
			itemVisited(path);
			if (!Mutual.FileExists(path, GetExclusionList(), GetScanRemovableMedia()) && !Mutual.IsOnIgnoreList(key.Name, GetExclusionList()))
			{
				problemFound(TextResources.MissingFileReferenceText(), key.Name, valueName, CleanCategory.System);
			}
		}
		catch (Exception ex)
		{
			Logger.WriteErrorLog(string.Format("{0}: {1}", GetType().Name, ex.Message), 0);
		}
	}

	// The program a command line starts: the quoted part, else the text up to ".exe".
	protected static string CommandPath(string command)
	{
		command = (command ?? string.Empty).Trim();
		if (command.StartsWith("\""))
		{
			int end = command.IndexOf('"', 1);
			return end > 0 ? command.Substring(1, end - 1) : command;
		}
		int exe = command.IndexOf(".exe", StringComparison.OrdinalIgnoreCase);
		return exe > 0 ? command.Substring(0, exe + 4) : command;
	}
}
