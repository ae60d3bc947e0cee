using System;
using System.Drawing;

public class ActionButton3 : OwnerDrawButton
{
    public ActionButton3() : base(Color.FromArgb(240, 120, 30))
    {
    }

    public void SetHighlighted(bool value) { SetDrawFocusRectangle(value); }
    public void SetShadow(bool value) { SetDrawFocusRectangle(value); }
    public void yw(bool value) { SetDrawFocusRectangle(value); }

    public void SetShowBorder(bool value) { SetDrawBorder(value); }
    public void SetBorder(bool value) { SetDrawBorder(value); }
    public void yx(bool value) { SetDrawBorder(value); }

    public void yw(Color color) { SetTextColor(color); }

    public void AddButtonClick(EventHandler handler) { AddClickHandler(handler); }
    public void yw(EventHandler handler) { AddClickHandler(handler); }
}
