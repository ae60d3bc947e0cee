// SCAFFOLD: empty declarations so the tree binds; the owner replaces them and deletes this file.
using System.Windows.Forms;
namespace BRIVOTO { public class DsDuplicates { public class ParentFilesRow { } } }
public abstract class AppState { public virtual string Title() => null; public virtual string DisplayName() => null; public virtual string Description() => null; public virtual void Execute() { } public virtual void ScanRegistryTree() { } public virtual void ScanStartupValues() { } public virtual void ScanUninstallEntries() { } }
public static partial class NativeRegistry { public enum RegistryAccess { } }
public class FileEntry { }
public static class SystemRestore { public class RestorePoint { } }
