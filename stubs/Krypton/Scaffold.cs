// SCAFFOLD: empty declarations so the tree binds; replaced by the Krypton Toolkit stand-in.
using System.ComponentModel;
using System.Windows.Forms;
namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonForm : Form { }
    public class KryptonLabel : Label { }
    public class KryptonWrapLabel : Label { }
    public class KryptonLinkLabel : Label { }
    public class KryptonButton : Button { }
    public class KryptonCheckButton : CheckBox { }
    public class KryptonCheckBox : CheckBox { }
    public class KryptonComboBox : ComboBox { }
    public class KryptonListBox : ListBox { }
    public class KryptonDataGridView : DataGridView { }
    public class KryptonPalette : Component { }
    public class KryptonPanel : Panel { }
    public class KryptonTextBox : TextBox { }
    public class KryptonContextMenu : Component { }
    public class KryptonContextMenuItem : Component { }
    public class KryptonContextMenuItems : Component { }
    public class KryptonContextMenuSeparator : Component { }
}
