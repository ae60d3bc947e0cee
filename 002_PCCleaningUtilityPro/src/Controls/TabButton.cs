using System;
using System.Drawing;

public class TabButton : OwnerDrawButton
{
    public TabButton() : base(Color.Transparent)
    {
        drawBorder = false;
        drawFocus = false;
    }

    public void zz(Color color) { ForeColor = color; }
    public void zz(EventHandler handler) { Click += handler; }
}
