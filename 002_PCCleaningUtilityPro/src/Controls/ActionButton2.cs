using System.Drawing;

public class ActionButton2 : OwnerDrawButton
{
    public ActionButton2() : base(Color.FromArgb(90, 90, 90))
    {
    }

    public bool IsBackgroundImageEnable
    {
        get { return imageEnabled; }
        set { imageEnabled = value; Invalidate(); }
    }

    public bool IsBackgroundImageSelect
    {
        get { return imageOnSelect; }
        set { imageOnSelect = value; Invalidate(); }
    }

    public Color ButtonColor
    {
        get { return ForeColor; }
        set { ForeColor = value; }
    }
}
