/*
 * Copies a DsDuplicates.ParentFilesRow's id, parent id, path and SizeL into plain fields.
 */
using BRIVOTO;

internal sealed class DuplicateFileRecord
{
	public uint Id;

	public uint ParentId;

	public string Path;

	public long Size;

	public DuplicateFileRecord(DsDuplicates.ParentFilesRow pr)
	{
	  Id = pr.Id;
	  ParentId = pr.ParentId;
	  Path = pr.Path;
	  Size = pr.SizeL;
	}
}
