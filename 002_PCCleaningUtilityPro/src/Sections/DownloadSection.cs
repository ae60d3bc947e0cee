using Microsoft.Win32;
using System;

/// <summary>
/// COM classes whose server file is missing.
/// </summary>
public sealed class DownloadSection : RegistrySection
{
	private const string ClassesKey = @"SOFTWARE\Classes\CLSID";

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
		return "ActiveX/COM";
	}

	protected override void Scan()
	{
		ScanKey(Registry.LocalMachine, ClassesKey, CheckClasses);
		ScanKey(Registry.CurrentUser, ClassesKey, CheckClasses);
	}

	private void CheckClasses(RegistryKey classes)
	{
		foreach (string name in classes.GetSubKeyNames())
		{
			using (RegistryKey clsid = classes.OpenSubKey(name))
			using (RegistryKey inproc = clsid == null ? null : clsid.OpenSubKey("InprocServer32"))
			using (RegistryKey local = clsid == null ? null : clsid.OpenSubKey("LocalServer32"))
			{
				if (inproc != null)
				{
					CheckPath(clsid, string.Empty, inproc.GetValue(string.Empty) as string, Environment.SystemDirectory);
				}
				else if (local != null)
				{
					CheckPath(clsid, string.Empty, CommandPath(local.GetValue(string.Empty) as string), Environment.SystemDirectory);
				}
			}
		}
	}
}
