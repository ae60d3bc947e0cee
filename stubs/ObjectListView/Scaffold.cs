// SCAFFOLD: replaced by the ObjectListView stand-in.
using System.Windows.Forms;
namespace BrightIdeasSoftware
{
    public class ObjectListView : ListView { }
    public class OLVColumn : ColumnHeader { }
    public class OLVListItem : ListViewItem { }
}
