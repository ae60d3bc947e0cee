using System;
using System.Drawing;

public class PrimaryButton : OwnerDrawButton
{
    public PrimaryButton() : base(Color.FromArgb(79, 173, 62))
    {
    }

    public void SetShadow(bool value) { SetDrawFocusRectangle(value); }
    public void wn(bool value) { SetDrawFocusRectangle(value); }

    public void SetBorder(bool value) { SetDrawBorder(value); }
    public void wo(bool value) { SetDrawBorder(value); }

    public void SetFillColor(Color color) { SetTextColor(color); }
    public void wn(Color color) { SetTextColor(color); }

    public void AddButtonClick(EventHandler handler) { AddClickHandler(handler); }
    public void wn(EventHandler handler) { AddClickHandler(handler); }
}
