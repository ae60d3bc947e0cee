// Stand-in for the Krypton Toolkit (ComponentFactory.Krypton.Toolkit), which no package registry here serves: palette enums and state objects, applied to the plain Windows Forms control that owns them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum InheritBool { Inherit, True, False }

    public enum PaletteMode { Global, ProfessionalSystem, ProfessionalOffice2003, SparklePurple }

    public enum RendererMode { Professional }

    public enum LabelStyle { NormalControl }

    public enum PaletteRelativeAlign { Inherit, Near, Center }

    public enum PaletteImageStyle { Inherit, TileFlipXY }

    public enum PaletteTextTrim { Word }

    public enum PaletteDrawBorders { All }

    /// <summary>Values kept by name; every change tells the owning control to show them again.</summary>
    public abstract class PaletteValues
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        internal readonly Action Changed;

        protected PaletteValues(Action changed) { Changed = changed; }

        protected T Get<T>([CallerMemberName] string name = null) => _values.TryGetValue(name, out var v) ? (T)v : default(T);

        protected void Set<T>(T value, [CallerMemberName] string name = null)
        {
            _values[name] = value;
            Changed?.Invoke();
        }
    }

    public class PaletteContentText : PaletteValues
    {
        public PaletteContentText(Action changed) : base(changed) { }
        public Color Color1 { get => Get<Color>(); set => Set(value); }
        public Color Color2 { get => Get<Color>(); set => Set(value); }
        public Font Font { get => Get<Font>(); set => Set(value); }
        public PaletteRelativeAlign TextH { get => Get<PaletteRelativeAlign>(); set => Set(value); }
        public PaletteRelativeAlign TextV { get => Get<PaletteRelativeAlign>(); set => Set(value); }
        public InheritBool MultiLine { get => Get<InheritBool>(); set => Set(value); }
        public PaletteRelativeAlign MultiLineH { get => Get<PaletteRelativeAlign>(); set => Set(value); }
        public PaletteTextTrim Trim { get => Get<PaletteTextTrim>(); set => Set(value); }
    }

    public class PaletteContentImage : PaletteValues
    {
        public PaletteContentImage(Action changed) : base(changed) { }
        public PaletteRelativeAlign ImageV { get => Get<PaletteRelativeAlign>(); set => Set(value); }
    }

    /// <summary>Text and image look of a control's content; Color1 and Font are the input controls' text.</summary>
    public class PaletteContent : PaletteValues
    {
        public PaletteContent(Action changed) : base(changed)
        {
            ShortText = new PaletteContentText(changed);
            Image = new PaletteContentImage(changed);
        }
        public PaletteContentText ShortText { get; }
        public PaletteContentImage Image { get; }
        public Color Color1 { get => Get<Color>(); set => Set(value); }
        public Font Font { get => Get<Font>(); set => Set(value); }
        public InheritBool DrawFocus { get => Get<InheritBool>(); set => Set(value); }
    }

    public class PaletteBack : PaletteValues
    {
        public PaletteBack(Action changed) : base(changed) { }
        public Color Color1 { get => Get<Color>(); set => Set(value); }
        public Color Color2 { get => Get<Color>(); set => Set(value); }
        public Image Image { get => Get<Image>(); set => Set(value); }
        public PaletteImageStyle ImageStyle { get => Get<PaletteImageStyle>(); set => Set(value); }
    }

    public class PaletteBorder : PaletteValues
    {
        public PaletteBorder(Action changed) : base(changed) { }
        public Color Color1 { get => Get<Color>(); set => Set(value); }
        public Color Color2 { get => Get<Color>(); set => Set(value); }
        public InheritBool Draw { get => Get<InheritBool>(); set => Set(value); }
        public PaletteDrawBorders DrawBorders { get => Get<PaletteDrawBorders>(); set => Set(value); }
        public int Rounding { get => Get<int>(); set => Set(value); }
    }

    /// <summary>Background, border and content of one control state.</summary>
    public class PaletteTriple
    {
        public PaletteTriple(Action changed)
        {
            Back = new PaletteBack(changed);
            Border = new PaletteBorder(changed);
            Content = new PaletteContent(changed);
        }
        public PaletteBack Back { get; }
        public PaletteBorder Border { get; }
        public PaletteContent Content { get; }
    }

    public class PaletteForm : PaletteTriple
    {
        public PaletteForm(Action changed) : base(changed) { Header = new PaletteTriple(changed); }

        /// <summary>The caption bar; the window frame here is drawn by the system.</summary>
        public PaletteTriple Header { get; }
    }

    public class PaletteComboBox
    {
        public PaletteComboBox(Action changed)
        {
            ComboBox = new PaletteTriple(changed);
            Item = new PaletteTriple(changed);
        }
        public PaletteTriple ComboBox { get; }
        public PaletteTriple Item { get; }
    }

    public class PaletteWrapLabel : PaletteValues
    {
        public PaletteWrapLabel(Action changed) : base(changed) { }
        public Color TextColor { get => Get<Color>(); set => Set(value); }
        public Font Font { get => Get<Font>(); set => Set(value); }
    }

    /// <summary>Check box glyph images per check state.</summary>
    public class CheckBoxImages : PaletteValues
    {
        public CheckBoxImages(Action changed) : base(changed) { }
        public Image CheckedNormal { get => Get<Image>(); set => Set(value); }
        public Image CheckedPressed { get => Get<Image>(); set => Set(value); }
        public Image CheckedTracking { get => Get<Image>(); set => Set(value); }
        public Image CheckedDisabled { get => Get<Image>(); set => Set(value); }
        public Image UncheckedNormal { get => Get<Image>(); set => Set(value); }
        public Image UncheckedPressed { get => Get<Image>(); set => Set(value); }
        public Image UncheckedTracking { get => Get<Image>(); set => Set(value); }
        public Image UncheckedDisabled { get => Get<Image>(); set => Set(value); }

        internal Image Select(bool isChecked, bool enabled, bool pressed, bool tracking)
        {
            Image normal = isChecked ? CheckedNormal : UncheckedNormal;
            Image image = !enabled ? (isChecked ? CheckedDisabled : UncheckedDisabled)
                : pressed ? (isChecked ? CheckedPressed : UncheckedPressed)
                : tracking ? (isChecked ? CheckedTracking : UncheckedTracking) : normal;
            return image ?? normal;
        }
    }

    /// <summary>The control text behind Values.Text.</summary>
    public class ContentValues
    {
        private readonly Control _owner;
        public ContentValues(Control owner) { _owner = owner; }
        public string Text { get => _owner.Text; set => _owner.Text = value; }
    }

    public class KryptonPaletteImages
    {
        public KryptonPaletteImages(Action changed) { CheckBox = new CheckBoxImages(changed); }
        public CheckBoxImages CheckBox { get; }
    }

    public class KryptonPalette : Component
    {
        public KryptonPalette(IContainer container)
        {
            Images = new KryptonPaletteImages(null);
            container.Add(this);
        }
        public PaletteMode BasePaletteMode { get; set; }
        public RendererMode BaseRenderMode { get; set; }
        public KryptonPaletteImages Images { get; }
    }

    /// <summary>Shows the first value set along a chain of states (most specific first) on the control.</summary>
    internal static class PaletteApply
    {
        private static T First<TState, T>(IEnumerable<TState> chain, Func<TState, T> value)
        {
            foreach (TState s in chain)
            {
                T v = value(s);
                if (!EqualityComparer<T>.Default.Equals(v, default(T)))
                    return v;
            }
            return default(T);
        }

        internal static ContentAlignment Align(PaletteRelativeAlign h, PaletteRelativeAlign v)
        {
            int col = h == PaletteRelativeAlign.Inherit ? 0 : (int)h - 1;
            int row = v == PaletteRelativeAlign.Inherit ? 1 : (int)v - 1;
            return (ContentAlignment)((1 << col) << (4 * row));
        }

        internal static void Text(Control c, params PaletteContent[] chain)
        {
            var states = chain.Where(s => s != null).ToArray();
            Color color = First(states, s => s.ShortText.Color1);
            if (color.IsEmpty) color = First(states, s => s.Color1);
            if (!color.IsEmpty) c.ForeColor = color;
            Font font = First(states, s => s.ShortText.Font) ?? First(states, s => s.Font);
            if (font != null) c.Font = font;
            PaletteRelativeAlign h = First(states, s => s.ShortText.TextH), v = First(states, s => s.ShortText.TextV);
            if (h != PaletteRelativeAlign.Inherit || v != PaletteRelativeAlign.Inherit)
            {
                if (c is Label label) label.TextAlign = Align(h, v);
                else if (c is ButtonBase button) button.TextAlign = Align(h, v);
            }
        }

        internal static void Triple(Control c, params PaletteTriple[] chain)
        {
            var states = chain.Where(s => s != null).ToArray();
            Text(c, states.Select(s => s.Content).ToArray());
            Color back = First(states, s => s.Back.Color1);
            if (!back.IsEmpty) c.BackColor = back;
            Image image = First(states, s => s.Back.Image);
            if (image != null)
            {
                c.BackgroundImage = image;
                c.BackgroundImageLayout = First(states, s => s.Back.ImageStyle) == PaletteImageStyle.TileFlipXY ? ImageLayout.Tile : ImageLayout.Stretch;
            }
            InheritBool draw = First(states, s => s.Border.Draw);
            Color border = First(states, s => s.Border.Color1);
            if (c is ButtonBase button)
            {
                if (draw == InheritBool.Inherit && border.IsEmpty && image == null && back.IsEmpty)
                    return;
                button.FlatStyle = FlatStyle.Flat;
                bool none = draw == InheritBool.False || (!border.IsEmpty && border.A == 0);
                button.FlatAppearance.BorderSize = none ? 0 : 1;
                if (!none && !border.IsEmpty) button.FlatAppearance.BorderColor = border;
                if (image != null || back.A < 255)
                {
                    button.FlatAppearance.MouseOverBackColor = Color.Transparent;
                    button.FlatAppearance.MouseDownBackColor = Color.Transparent;
                }
            }
            else if (draw != InheritBool.Inherit)
            {
                BorderStyle style = draw == InheritBool.True ? BorderStyle.FixedSingle : BorderStyle.None;
                if (c is TextBoxBase box) box.BorderStyle = style;
                else if (c is ListBox list) list.BorderStyle = style;
            }
        }
    }
}
