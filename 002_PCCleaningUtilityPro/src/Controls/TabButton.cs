using System;
using System.Drawing;

public class TabButton : OwnerDrawButton
{
    public TabButton() : base(Color.Transparent)
    {
        drawBorder = false;
        drawFocus = false;
    }

    public void zz(Color color) { SetTextColor(color); }
    public void zz(EventHandler handler) { AddClickHandler(handler); }
}
