using System;
using System.Drawing;
using System.Windows.Forms;

public class ProgressIndicator : Control
{
    private int minimum;
    private int maximum = 100;
    private int value;
    private string commonText = string.Empty;

    public ProgressIndicator()
    {
        SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        BackColor = Color.Gainsboro;
        ForeColor = Color.FromArgb(79, 173, 62);
    }

    public string CommonText
    {
        get { return commonText; }
        set { commonText = value; Invalidate(); }
    }

    public void SetMinimum(int min)
    {
        minimum = min;
        Invalidate();
    }

    public int GetMaximum()
    {
        return maximum;
    }

    public void SetMaximum(int max)
    {
        maximum = max;
        Invalidate();
    }

    public int GetValue()
    {
        return value;
    }

    public void SetValue(int newValue)
    {
        value = newValue;
        Invalidate();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        int range = maximum - minimum;
        float part = range > 0 ? Math.Max(0f, Math.Min(1f, (value - minimum) / (float)range)) : 0f;
        using (var brush = new SolidBrush(ForeColor))
        {
            e.Graphics.FillRectangle(brush, 0, 0, (int)(Width * part), Height);
        }
        ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.DarkGray, ButtonBorderStyle.Solid);
        TextRenderer.DrawText(e.Graphics, commonText, Font, ClientRectangle, Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        base.OnPaint(e);
    }
}
