using System.Drawing;

public class ActionButton : OwnerDrawButton
{
    public ActionButton() : base(Color.FromArgb(0, 120, 215))
    {
    }
}
