using System.Windows.Forms;

public class FlowPanel : FlowLayoutPanel
{
    public FlowPanel()
    {
        DoubleBuffered = true;
    }
}
