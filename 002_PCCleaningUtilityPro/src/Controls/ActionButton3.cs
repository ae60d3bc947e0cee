using System.Drawing;

public class ActionButton3 : OwnerDrawButton
{
    public ActionButton3() : base(Color.FromArgb(240, 120, 30))
    {
    }
}
