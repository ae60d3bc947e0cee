using System.IO;

/// <summary>
/// A file found by DiskFileScanner: its full path and size.
/// </summary>
public sealed class FileEntry
{
    public FileEntry(string path)
    {
        FileName = path;
        FileSize = new FileInfo(path).Length;
    }

    public string FileName { get; private set; }

    public long FileSize { get; private set; }
}
