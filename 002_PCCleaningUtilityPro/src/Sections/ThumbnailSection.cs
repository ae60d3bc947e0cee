using Microsoft.Win32;
using Setup;
using System;

/// <summary>
/// Run and RunOnce entries whose program is missing.
/// </summary>
public sealed class ThumbnailSection : RegistrySection
{
	private const string RunKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";

	public delegate void ItemVisitedHandler(string item);

	public delegate bool ProblemFoundHandler(string problem, string key, string valueName, CleanCategory category);

	public void AddItemVisited(ItemVisitedHandler handler)
	{
		itemVisited += handler.Invoke;
	}

	public void AddProblemFound(ProblemFoundHandler handler)
	{
		problemFound += handler.Invoke;
	}

	public override string Description()
	{
		return "Startup Files";
	}

	protected override void Scan()
	{
		foreach (string path in new[] { RunKey, RunKey + "Once" })
		{
			ScanKey(Registry.LocalMachine, path, CheckCommands);
			ScanKey(Registry.CurrentUser, path, CheckCommands);
			if (Mutual.Is64BitOS)
			{
				ScanKey(Registry.LocalMachine, path.Replace(@"SOFTWARE\", @"SOFTWARE\Wow6432Node\"), CheckCommands);
			}
		}
	}

	private void CheckCommands(RegistryKey run)
	{
		foreach (string name in run.GetValueNames())
		{
			CheckPath(run, name, CommandPath(run.GetValue(name) as string), Environment.SystemDirectory);
		}
	}
}
