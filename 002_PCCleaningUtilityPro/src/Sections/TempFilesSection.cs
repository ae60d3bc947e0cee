using Microsoft.Win32;

/// <summary>
/// Application paths and installer folders that no longer exist.
/// </summary>
public sealed class TempFilesSection : RegistrySection
{
	private const string AppPathsKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths";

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
		return "Program Locations";
	}

	protected override void Scan()
	{
		ScanKey(Registry.LocalMachine, AppPathsKey, CheckAppPaths);
		ScanKey(Registry.CurrentUser, AppPathsKey, CheckAppPaths);
		ScanKey(Registry.LocalMachine, @"SOFTWARE\Microsoft\Windows\CurrentVersion\Installer\Folders", key =>
		{
			foreach (string folder in key.GetValueNames())
			{
				CheckPath(key, folder, folder, null);
			}
		});
	}

	private void CheckAppPaths(RegistryKey appPaths)
	{
		foreach (string name in appPaths.GetSubKeyNames())
		{
			using (RegistryKey app = appPaths.OpenSubKey(name))
			{
				if (app != null)
				{
					CheckPath(app, string.Empty, app.GetValue(string.Empty) as string, null);
					CheckPath(app, "Path", ((app.GetValue("Path") as string) ?? string.Empty).Split(';')[0], null);
				}
			}
		}
	}
}
