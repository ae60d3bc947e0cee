/*
 * Table layout panel with double buffering, painting only in WM_PAINT, resize redraw and
 * transparent back colors turned on.
 */
using System.Windows.Forms;

internal sealed class TransparentTablePanel : TableLayoutPanel
{
    public TransparentTablePanel()
    {
        SetStyle(ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.UserMouse | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
    }
}
