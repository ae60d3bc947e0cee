using System.Drawing;

public class TabButton : OwnerDrawButton
{
    public TabButton() : base(Color.Transparent)
    {
        drawBorder = false;
        drawFocus = false;
    }
}
