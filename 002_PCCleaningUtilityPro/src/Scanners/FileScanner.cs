using System.ComponentModel;

namespace DuplicateScan
{
    public class FileScanner : Scanner
    {
        public virtual void Analyse(BackgroundWorker worker, DoWorkEventArgs ea, bool quick)
        {
            Analyse(worker, ea);
        }
    }
}
