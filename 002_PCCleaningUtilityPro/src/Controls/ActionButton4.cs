using System.Drawing;

public class ActionButton4 : OwnerDrawButton
{
    public ActionButton4() : base(Color.Transparent)
    {
    }

    public Color BaseBackColor
    {
        get { return baseColor; }
        set { baseColor = value; Invalidate(); }
    }

    public Color ButtonBackColorDown
    {
        get { return pressedColor; }
        set { pressedColor = value; Invalidate(); }
    }

    public Color ButtonBackColorOver
    {
        get { return hoverColor; }
        set { hoverColor = value; Invalidate(); }
    }

    public int ButtonBorderWidth
    {
        get { return borderSize; }
        set { borderSize = value; Invalidate(); }
    }

    public int ButtonRadius
    {
        get { return radius; }
        set { radius = value; Invalidate(); }
    }

    public bool IncludeBorder
    {
        get { return drawBorder; }
        set { drawBorder = value; Invalidate(); }
    }

    public Color TextColor
    {
        get { return ForeColor; }
        set { ForeColor = value; }
    }

    public void SetBorderColor(Color color)
    {
        borderColor = color;
        Invalidate();
    }

    public void SetUseGradient(bool value)
    {
        useGradient = value;
        Invalidate();
    }

    public void SetActive(bool value)
    {
        active = value;
        Invalidate();
    }

    public void SetPressedColor(Color color) { ButtonBackColorDown = color; }
    public void SetHoverColor(Color color) { ButtonBackColorOver = color; }
    public void SetBorderSize(int size) { ButtonBorderWidth = size; }
    public void SetBorderRadius(int value) { ButtonRadius = value; }
}
