using System;
using System.Drawing;

public class ActionButton3 : OwnerDrawButton
{
    public ActionButton3() : base(Color.FromArgb(240, 120, 30))
    {
    }

    public void SetHighlighted(bool value)
    {
        drawFocus = value;
        Invalidate();
    }

    public void SetShadow(bool value) { SetHighlighted(value); }
    public void yw(bool value) { SetHighlighted(value); }

    public void SetShowBorder(bool value)
    {
        drawBorder = value;
        Invalidate();
    }

    public void SetBorder(bool value) { SetShowBorder(value); }
    public void yx(bool value) { SetShowBorder(value); }

    public void SetTextColor(Color color)
    {
        ForeColor = color;
    }

    public void yw(Color color) { SetTextColor(color); }

    public void AddClickHandler(EventHandler handler)
    {
        Click += handler;
    }

    public void AddButtonClick(EventHandler handler) { AddClickHandler(handler); }
    public void yw(EventHandler handler) { AddClickHandler(handler); }
}
