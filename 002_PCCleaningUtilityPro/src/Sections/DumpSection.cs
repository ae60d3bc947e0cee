using Microsoft.Win32;

/// <summary>
/// Recent file lists naming files that are missing.
/// </summary>
public sealed class DumpSection : RegistrySection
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
		return "MRU Lists";
	}

	protected override void Scan()
	{
		ScanKey(Registry.CurrentUser, @"Software\Microsoft\Windows\CurrentVersion\Applets\Paint\Recent File List", key => CheckValues(key, null));
		ScanKey(Registry.CurrentUser, @"Software\Microsoft\Windows\CurrentVersion\Applets\Wordpad\Recent File List", key => CheckValues(key, null));
	}
}
