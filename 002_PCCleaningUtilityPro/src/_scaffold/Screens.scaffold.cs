// SCAFFOLD (step 6): missing screens and types.
using System.Windows.Forms;
public class FixPanel : UserControl { }
public class InfoPanel : UserControl { }
public class ProgressForm : Form { }
public partial class SystemInfoDialog { public enum CloseReason2 { Register, Purchase, Renew, FixNow, Closed, DoNothing, Close, Rescan, Reclean, SaveReport, Clean } }
namespace BRIVOTO
{
    public class Startup : UserControl { }
    public class Duplicates : UserControl { }
}
