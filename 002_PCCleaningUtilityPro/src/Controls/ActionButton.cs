using System;
using System.Drawing;

public class ActionButton : OwnerDrawButton
{
    public ActionButton() : base(Color.FromArgb(0, 120, 215))
    {
    }

    public void SetHoverEffect(bool value) { SetDrawFocusRectangle(value); }

    public void SetBorderVisible(bool value) { SetDrawBorder(value); }

    public void SetFillColor(Color color) { SetTextColor(color); }
    public void wg(Color color) { SetTextColor(color); }
}
