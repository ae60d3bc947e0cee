using System.Drawing;

public class PrimaryButton : OwnerDrawButton
{
    public PrimaryButton() : base(Color.FromArgb(79, 173, 62))
    {
    }
}
