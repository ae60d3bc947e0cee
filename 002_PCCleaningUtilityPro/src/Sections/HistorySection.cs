using Microsoft.Win32;
using System;

/// <summary>
/// Installed fonts whose font file is missing.
/// </summary>
public sealed class HistorySection : RegistrySection
{
	private const string FontsKey = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Fonts";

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
		return "Windows Fonts";
	}

	protected override void Scan()
	{
		ScanKey(Registry.LocalMachine, FontsKey, key => CheckValues(key, Environment.GetFolderPath(Environment.SpecialFolder.Fonts)));
		ScanKey(Registry.CurrentUser, FontsKey, key => CheckValues(key, Environment.GetFolderPath(Environment.SpecialFolder.Fonts)));
	}
}
