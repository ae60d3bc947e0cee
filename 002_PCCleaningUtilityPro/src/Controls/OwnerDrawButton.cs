using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

public class OwnerDrawButton : Button
{
    #region "Protected Variables"

    protected Color fillColor;
    protected Color baseColor = Color.Empty;
    protected Color hoverColor = Color.Empty;
    protected Color pressedColor = Color.Empty;
    protected Color borderColor = Color.Empty;
    protected int borderSize = 1;
    protected int radius;
    protected bool drawBorder = true;
    protected bool drawFocus = true;
    protected bool useGradient;
    protected bool active;
    protected bool imageEnabled;
    protected bool imageOnSelect;

    private bool hovered;
    private bool pressed;

    private const ContentAlignment AnyCenter = ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter;
    private const ContentAlignment AnyRight = ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight;
    private const ContentAlignment AnyMiddle = ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight;
    private const ContentAlignment AnyBottom = ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight;

    #endregion

    #region "Constructors"

    public OwnerDrawButton(Color fill)
    {
        fillColor = fill;
        ForeColor = Color.White;
        SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
    }

    #endregion

    #region "Public Subroutines"

    public void SetDrawFocusRectangle(bool value)
    {
        drawFocus = value;
        Invalidate();
    }

    public void SetDrawBorder(bool value)
    {
        drawBorder = value;
        Invalidate();
    }

    public void SetTextColor(Color color)
    {
        ForeColor = color;
    }

    public void AddClickHandler(EventHandler handler)
    {
        Click += handler;
    }

    #endregion

    #region "Overrides"

    protected override void OnMouseEnter(EventArgs e)
    {
        hovered = true;
        Invalidate();
        base.OnMouseEnter(e);
    }

    protected override void OnMouseLeave(EventArgs e)
    {
        hovered = false;
        Invalidate();
        base.OnMouseLeave(e);
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        pressed = e.Button == MouseButtons.Left;
        Invalidate();
        base.OnMouseDown(e);
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
        pressed = false;
        Invalidate();
        base.OnMouseUp(e);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        Graphics graphics = e.Graphics;
        Color back = BackColor.A == 0 ? fillColor : BackColor;
        if (back.A > 0 && (active || pressed))
        {
            back = pressedColor.IsEmpty ? Shade(back, -30) : pressedColor;
        }
        else if (back.A > 0 && hovered)
        {
            back = hoverColor.IsEmpty ? Shade(back, 25) : hoverColor;
        }

        graphics.SmoothingMode = radius > 0 ? SmoothingMode.AntiAlias : SmoothingMode.None;
        if (imageEnabled && BackgroundImage != null && (!imageOnSelect || hovered || pressed))
        {
            graphics.DrawImage(BackgroundImage, ClientRectangle);
        }
        else if (back.A > 0)
        {
            using (GraphicsPath path = Outline(ClientRectangle, radius))
            using (Brush brush = useGradient ? (Brush)new LinearGradientBrush(ClientRectangle, baseColor.IsEmpty ? Shade(back, 40) : baseColor, back, LinearGradientMode.Vertical) : new SolidBrush(back))
            {
                graphics.FillPath(brush, path);
            }
        }

        if (drawBorder && borderSize > 0 && back.A > 0)
        {
            using (GraphicsPath path = Outline(new Rectangle(0, 0, Width - 1, Height - 1), radius))
            using (var pen = new Pen(borderColor.IsEmpty ? Shade(back, -50) : borderColor, borderSize))
            {
                graphics.DrawPath(pen, path);
            }
        }

        Rectangle content = Rectangle.Inflate(ClientRectangle, -4, -2);
        if (Image != null)
        {
            graphics.DrawImage(Image, Place(Image.Size, content, ImageAlign));
        }

        TextFormatFlags flags = TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis
            | ((TextAlign & AnyCenter) != 0 ? TextFormatFlags.HorizontalCenter : (TextAlign & AnyRight) != 0 ? TextFormatFlags.Right : TextFormatFlags.Left)
            | ((TextAlign & AnyMiddle) != 0 ? TextFormatFlags.VerticalCenter : (TextAlign & AnyBottom) != 0 ? TextFormatFlags.Bottom : TextFormatFlags.Top);
        TextRenderer.DrawText(graphics, Text, Font, content, Enabled ? ForeColor : SystemColors.GrayText, flags);

        if (drawFocus && Focused && ShowFocusCues)
        {
            ControlPaint.DrawFocusRectangle(graphics, Rectangle.Inflate(ClientRectangle, -3, -3));
        }
    }

    #endregion

    #region "Private Subroutines"

    private static Color Shade(Color color, int amount)
    {
        return Color.FromArgb(color.A, Math.Max(0, Math.Min(255, color.R + amount)), Math.Max(0, Math.Min(255, color.G + amount)), Math.Max(0, Math.Min(255, color.B + amount)));
    }

    private static Rectangle Place(Size size, Rectangle box, ContentAlignment align)
    {
        int x = (align & AnyCenter) != 0 ? box.X + (box.Width - size.Width) / 2 : (align & AnyRight) != 0 ? box.Right - size.Width : box.X;
        int y = (align & AnyMiddle) != 0 ? box.Y + (box.Height - size.Height) / 2 : (align & AnyBottom) != 0 ? box.Bottom - size.Height : box.Y;
        return new Rectangle(new Point(x, y), size);
    }

    private static GraphicsPath Outline(Rectangle bounds, int radius)
    {
        var path = new GraphicsPath();
        int diameter = Math.Min(radius * 2, Math.Min(bounds.Width, bounds.Height));
        if (diameter <= 0)
        {
            path.AddRectangle(bounds);
            return path;
        }

        path.AddArc(bounds.X, bounds.Y, diameter, diameter, 180, 90);
        path.AddArc(bounds.Right - diameter, bounds.Y, diameter, diameter, 270, 90);
        path.AddArc(bounds.Right - diameter, bounds.Bottom - diameter, diameter, diameter, 0, 90);
        path.AddArc(bounds.X, bounds.Bottom - diameter, diameter, diameter, 90, 90);
        path.CloseFigure();
        return path;
    }

    #endregion
}
