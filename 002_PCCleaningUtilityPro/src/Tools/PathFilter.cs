using System;
using System.IO;
using System.Linq;

/// <summary>
/// Which folders DiskFileScanner leaves alone and which files it may offer for deletion.
/// </summary>
public static class PathFilter
{
    private static readonly string[] ProtectedFolders = { "System Volume Information", "$Recycle.Bin", "RECYCLER", "DRM" };

    // True for the system's protected folders (restore data, recycle bins, DRM licences).
    public static bool IsDrm(string folder)
    {
        string name = Path.GetFileName(folder.TrimEnd('\\', '/'));
        return ProtectedFolders.Any(p => string.Equals(p, name, StringComparison.OrdinalIgnoreCase));
    }

    // True when the file is neither read-only nor a system file.
    public static bool CanFileBeDeleted(string path)
    {
        return (File.GetAttributes(path) & (FileAttributes.ReadOnly | FileAttributes.System)) == 0;
    }
}
