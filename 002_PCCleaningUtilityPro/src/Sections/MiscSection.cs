/// <summary>
/// The section of saved problems that belong to no other section.
/// </summary>
public sealed class MiscSection : AppState
{
	public override string Description()
	{
		return "Miscellaneous";
	}
}
