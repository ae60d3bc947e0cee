/*
 * A table layout panel that turns on user painting, double buffering, painting only in WM_PAINT,
 * redraw on resize and transparent back colors.
 */
using System.Windows.Forms;

internal sealed class DoubleBufferedTablePanel : TableLayoutPanel
{
    public DoubleBufferedTablePanel()
    {
        SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.UserMouse | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
    }
}
