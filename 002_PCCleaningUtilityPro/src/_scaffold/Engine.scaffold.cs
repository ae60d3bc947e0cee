// SCAFFOLD (step 4): scanner engine and registry tree.
namespace DuplicateScan
{
    public class Scanner
    {
        public virtual bool RequireClosing => false;
        public virtual string AppName => null;
        public virtual string ProcessToClose => null;
        public virtual void Analyse(System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs ea) { }
        public virtual int DeleteTargets(bool whipeFreeSpace, System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs ea, bool fromDeepClean) => 0;
        public virtual int DeleteTargets(int howMany, bool whipeFreeSpace, System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs ea, bool fromDeepClean) => 0;
        public virtual void OnFound(object sender, FoundEventArgs ea) { }
    }
    public class FileScanner : Scanner { }
    public interface IItem { }
    public class FileItem : IItem { }
    public class CookieItem : IItem { }
    public class URL { }
    public class Size { }
    public class CookieInfo { }
    public class EdgiumKolaciciScanner : Scanner { }
    public enum Browsers { Chrome, Mz, Ie }
    public class SysTempScanner : FileScanner { }
    public class IeTmpInternetFileScanner : FileScanner { }
    public class SysLogScanner : FileScanner { }
    public class SysMemoryDumpScanner : FileScanner { }
    public class ExplorerThumbCacheScanner : FileScanner { }
    public class WinSearchScanner : FileScanner { }
    public class RecycleQuick : Scanner { }
    public class KolaciciCh : Scanner { }
    public class KolaciciFf : Scanner { }
}
namespace Papirkurv
{
    public class DrvoUzor { }
    public class BadRegKeyArray { }
}
