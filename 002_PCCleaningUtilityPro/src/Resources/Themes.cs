using System.Drawing;

public static class Themes
{
    public static readonly Theme Current = new Theme();

    public sealed class Theme
    {
        public Color TitleColor { get; } = Color.FromArgb(0, 51, 102);

        public Font ListFont { get; } = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);

        public Color ListForeColor { get; } = Color.FromArgb(24, 40, 72);

        public Color HeaderHotBackColor { get; } = Color.FromArgb(255, 236, 150);

        public Color HeaderPressedBackColor { get; } = Color.FromArgb(255, 210, 60);
    }
}
