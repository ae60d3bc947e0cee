using System.Drawing;

public static class Themes
{
    public static readonly Theme Current = new Theme();

    public static Theme ThemeStyles => Current;

    public static Theme fz => Current;

    public sealed class Theme
    {
        public Color TitleColor { get; } = Color.FromArgb(0, 51, 102);

        public Color AccentColor => TitleColor;

        public Color bpx => AccentColor;

        public Font bqa { get; } = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);

        public Color bqb { get; } = Color.FromArgb(24, 40, 72);

        public Color bqe { get; } = Color.FromArgb(255, 236, 150);

        public Color bqf { get; } = Color.FromArgb(255, 210, 60);
    }
}
