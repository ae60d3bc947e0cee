using System.Collections.Generic;
using Papirkurv;

/// <summary>
/// A registry section: one check of the registered scan, with its node of problems.
/// </summary>
public abstract class AppState
{
	private MainForm host;

	private string exclusionList;

	private bool scanRemovable;

	public List<string> ScannedPaths = new List<string>();

	private Brka sectionNode = new Brka();

	protected AppState()
	{
		sectionNode.SectionName = Description();
	}

	public Brka SectionNode
	{
		get { return sectionNode; }
	}

	public abstract string Description();

	public virtual string Title()
	{
		return Description();
	}

	public virtual string DisplayName()
	{
		return Title();
	}

	public virtual void Execute()
	{
		ScanRegistryTree();
		ScanStartupValues();
		ScanUninstallEntries();
	}

	public virtual void ScanRegistryTree()
	{
	}

	public virtual void ScanStartupValues()
	{
	}

	public virtual void ScanUninstallEntries()
	{
	}

	public void SetHost(MainForm form)
	{
		host = form;
	}

	public void SetExclusionList(string exclusions)
	{
		exclusionList = exclusions;
	}

	public void SetScanRemovableMedia(bool removable)
	{
		scanRemovable = removable;
	}

	public MainForm GetHost()
	{
		return host;
	}

	public string GetExclusionList()
	{
		return exclusionList;
	}

	public bool GetScanRemovableMedia()
	{
		return scanRemovable;
	}
}
