using System;
using System.Drawing;

public class ActionButton : OwnerDrawButton
{
    public ActionButton() : base(Color.FromArgb(0, 120, 215))
    {
    }

    public void SetDrawFocusRectangle(bool value)
    {
        drawFocus = value;
        Invalidate();
    }

    public void SetHoverEffect(bool value) { SetDrawFocusRectangle(value); }

    public void SetDrawBorder(bool value)
    {
        drawBorder = value;
        Invalidate();
    }

    public void SetBorderVisible(bool value) { SetDrawBorder(value); }

    public void SetTextColor(Color color)
    {
        ForeColor = color;
    }

    public void SetFillColor(Color color) { SetTextColor(color); }
    public void wg(Color color) { SetTextColor(color); }

    public void AddClickHandler(EventHandler handler)
    {
        Click += handler;
    }
}
