using Microsoft.Win32;
using Setup;
using System;

/// <summary>
/// Drivers32 entries whose driver file is missing.
/// </summary>
public sealed class CacheSection : RegistrySection
{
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
		return "System Drivers";
	}

	protected override void Scan()
	{
		ScanKey(Registry.LocalMachine, @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Drivers32", key => CheckValues(key, Environment.SystemDirectory));
		if (Mutual.Is64BitOS)
		{
			ScanKey(Registry.LocalMachine, @"SOFTWARE\Wow6432Node\Microsoft\Windows NT\CurrentVersion\Drivers32", key => CheckValues(key, Environment.GetFolderPath(Environment.SpecialFolder.SystemX86)));
		}
	}
}
