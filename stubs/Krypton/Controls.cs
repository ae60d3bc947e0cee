// Stand-in for the Krypton Toolkit (ComponentFactory.Krypton.Toolkit), which no package registry here serves: its controls, each on the Windows Forms control it extends.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonForm : Form
    {
        public KryptonForm() { StateCommon = new PaletteForm(() => PaletteApply.Triple(this, StateCommon)); }

        public PaletteMode PaletteMode { get; set; }
        public PaletteForm StateCommon { get; }
    }

    public class KryptonPanel : Panel
    {
    }

    public class KryptonLabel : Label
    {
        public KryptonLabel()
        {
            AutoSize = true;
            BackColor = Color.Transparent;
            Values = new ContentValues(this);
            StateCommon = new PaletteContent(ApplyPalette);
        }

        public ContentValues Values { get; }
        public PaletteContent StateCommon { get; }

        private void ApplyPalette() => PaletteApply.Text(this, StateCommon);
    }

    public class KryptonWrapLabel : Label
    {
        public KryptonWrapLabel()
        {
            AutoSize = true;
            BackColor = Color.Transparent;
            StateCommon = new PaletteWrapLabel(ApplyPalette);
            StateNormal = new PaletteWrapLabel(ApplyPalette);
            StateDisabled = new PaletteWrapLabel(ApplyPalette);
        }

        public PaletteWrapLabel StateCommon { get; }
        public PaletteWrapLabel StateNormal { get; }
        public PaletteWrapLabel StateDisabled { get; }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            ApplyPalette();
        }

        private void ApplyPalette()
        {
            PaletteWrapLabel state = Enabled ? StateNormal : StateDisabled;
            Color color = state.TextColor.IsEmpty ? StateCommon.TextColor : state.TextColor;
            if (!color.IsEmpty) ForeColor = color;
            Font font = state.Font ?? StateCommon.Font;
            if (font != null) Font = font;
        }
    }

    public class KryptonLinkLabel : LinkLabel
    {
        public KryptonLinkLabel()
        {
            AutoSize = true;
            BackColor = Color.Transparent;
            Values = new ContentValues(this);
            StateCommon = new PaletteContent(ApplyPalette);
            OverrideFocus = new PaletteContent(ApplyPalette);
            OverrideNotVisited = new PaletteContent(ApplyPalette);
            OverrideVisited = new PaletteContent(ApplyPalette);
            OverridePressed = new PaletteContent(ApplyPalette);
        }

        public ContentValues Values { get; }
        public PaletteContent StateCommon { get; }
        public PaletteContent OverrideFocus { get; }
        public PaletteContent OverrideNotVisited { get; }
        public PaletteContent OverrideVisited { get; }
        public PaletteContent OverridePressed { get; }

        public new event EventHandler LinkClicked;

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            LinkClicked?.Invoke(this, e);
        }

        protected override bool ShowFocusCues
        {
            get
            {
                InheritBool draw = OverrideFocus.DrawFocus != InheritBool.Inherit ? OverrideFocus.DrawFocus : StateCommon.DrawFocus;
                return draw != InheritBool.False && base.ShowFocusCues;
            }
        }

        private void ApplyPalette()
        {
            PaletteApply.Text(this, StateCommon);
            Color common = StateCommon.ShortText.Color1;
            Color color = OverrideNotVisited.ShortText.Color1.IsEmpty ? common : OverrideNotVisited.ShortText.Color1;
            if (!color.IsEmpty) LinkColor = color;
            color = OverrideVisited.ShortText.Color1.IsEmpty ? common : OverrideVisited.ShortText.Color1;
            if (!color.IsEmpty) VisitedLinkColor = color;
            color = OverridePressed.ShortText.Color1.IsEmpty ? common : OverridePressed.ShortText.Color1;
            if (!color.IsEmpty) ActiveLinkColor = color;
        }
    }

    /// <summary>The state objects of a button; the mouse, focus and check state pick the one shown.</summary>
    internal sealed class ButtonStates
    {
        private readonly ButtonBase _button;
        private bool _over, _down;
        internal readonly PaletteTriple Common, Normal, Pressed, Tracking, CheckedNormal, CheckedPressed, CheckedTracking, Default, Focus;

        internal ButtonStates(ButtonBase button)
        {
            _button = button;
            Action apply = Apply;
            Common = new PaletteTriple(apply);
            Normal = new PaletteTriple(apply);
            Pressed = new PaletteTriple(apply);
            Tracking = new PaletteTriple(apply);
            CheckedNormal = new PaletteTriple(apply);
            CheckedPressed = new PaletteTriple(apply);
            CheckedTracking = new PaletteTriple(apply);
            Default = new PaletteTriple(apply);
            Focus = new PaletteTriple(apply);
            button.MouseEnter += (s, e) => { _over = true; Apply(); };
            button.MouseLeave += (s, e) => { _over = _down = false; Apply(); };
            button.MouseDown += (s, e) => { _down = e.Button == MouseButtons.Left; Apply(); };
            button.MouseUp += (s, e) => { _down = false; Apply(); };
            button.GotFocus += (s, e) => Apply();
            button.LostFocus += (s, e) => Apply();
            button.EnabledChanged += (s, e) => Apply();
            if (button is CheckBox check)
                check.CheckedChanged += (s, e) => Apply();
        }

        private void Apply()
        {
            bool isChecked = (_button as CheckBox)?.Checked == true;
            PaletteTriple state = _down ? (isChecked ? CheckedPressed : Pressed)
                : _over ? (isChecked ? CheckedTracking : Tracking)
                : isChecked ? CheckedNormal : Normal;
            PaletteApply.Triple(_button, _button.Focused ? Focus : null,
                _button.FindForm()?.AcceptButton == _button ? Default : null, state, Common);
        }
    }

    public class KryptonButton : Button
    {
        private readonly ButtonStates _states;

        public KryptonButton()
        {
            Values = new ContentValues(this);
            _states = new ButtonStates(this);
        }

        public ContentValues Values { get; }
        public PaletteMode PaletteMode { get; set; }
        public PaletteTriple StateCommon => _states.Common;
        public PaletteTriple StateNormal => _states.Normal;
        public PaletteTriple StatePressed => _states.Pressed;
        public PaletteTriple StateTracking => _states.Tracking;
    }

    public class KryptonCheckButton : CheckBox
    {
        private readonly ButtonStates _states;

        public KryptonCheckButton()
        {
            Appearance = Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
            _states = new ButtonStates(this);
        }

        public PaletteMode PaletteMode { get; set; }
        public PaletteTriple StateCommon => _states.Common;
        public PaletteTriple StateNormal => _states.Normal;
        public PaletteTriple StatePressed => _states.Pressed;
        public PaletteTriple StateTracking => _states.Tracking;
        public PaletteTriple StateCheckedNormal => _states.CheckedNormal;
        public PaletteTriple StateCheckedPressed => _states.CheckedPressed;
        public PaletteTriple StateCheckedTracking => _states.CheckedTracking;
        public PaletteTriple OverrideDefault => _states.Default;
        public PaletteTriple OverrideFocus => _states.Focus;
    }

    public class KryptonCheckBox : CheckBox
    {
        private bool _over, _down;

        public KryptonCheckBox()
        {
            AutoSize = true;
            BackColor = Color.Transparent;
            Values = new ContentValues(this);
            StateCommon = new PaletteContent(ApplyPalette);
            StateDisabled = new PaletteContent(ApplyPalette);
            Images = new CheckBoxImages(ApplyPalette);
        }

        public ContentValues Values { get; }
        public LabelStyle LabelStyle { get; set; }
        public PaletteContent StateCommon { get; }
        public PaletteContent StateDisabled { get; }
        public CheckBoxImages Images { get; }

        protected override void OnMouseEnter(EventArgs e) { _over = true; base.OnMouseEnter(e); ApplyPalette(); }
        protected override void OnMouseLeave(EventArgs e) { _over = _down = false; base.OnMouseLeave(e); ApplyPalette(); }
        protected override void OnMouseDown(MouseEventArgs e) { _down = e.Button == MouseButtons.Left; base.OnMouseDown(e); ApplyPalette(); }
        protected override void OnMouseUp(MouseEventArgs e) { _down = false; base.OnMouseUp(e); ApplyPalette(); }
        protected override void OnCheckedChanged(EventArgs e) { base.OnCheckedChanged(e); ApplyPalette(); }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); ApplyPalette(); }

        private void ApplyPalette()
        {
            PaletteApply.Text(this, Enabled ? null : StateDisabled, StateCommon);
            Image image = Images.Select(Checked, Enabled, _down, _over);
            if (image == null)
                return;
            // The state image replaces the drawn check glyph.
            Appearance = Appearance.Button;
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            FlatAppearance.CheckedBackColor = FlatAppearance.MouseOverBackColor = FlatAppearance.MouseDownBackColor = Color.Transparent;
            TextImageRelation = TextImageRelation.ImageBeforeText;
            ImageAlign = PaletteApply.Align(PaletteRelativeAlign.Inherit, StateCommon.Image.ImageV);
            Image = image;
        }
    }

    public class KryptonTextBox : TextBox
    {
        public KryptonTextBox() { StateCommon = new PaletteTriple(() => PaletteApply.Triple(this, StateCommon)); }

        public PaletteMode PaletteMode { get; set; }
        public PaletteTriple StateCommon { get; }
    }

    public class KryptonComboBox : ComboBox, ISupportInitialize
    {
        public KryptonComboBox() { StateCommon = new PaletteComboBox(() => PaletteApply.Triple(this, StateCommon.ComboBox, StateCommon.Item)); }

        public void BeginInit() { }
        public void EndInit() { }

        public PaletteMode PaletteMode { get; set; }
        public PaletteComboBox StateCommon { get; }
    }

    public class KryptonListBox : ListBox
    {
        public KryptonListBox() { StateCommon = new PaletteTriple(() => PaletteApply.Triple(this, StateCommon)); }

        public PaletteMode PaletteMode { get; set; }
        public PaletteTriple StateCommon { get; }
    }

    /// <summary>A list box entry; the list shows its short text.</summary>
    public class KryptonListItem
    {
        public KryptonListItem(string shortText) { ShortText = shortText; }

        public string ShortText { get; }
        public string GetShortText() => ShortText;
        public override string ToString() => ShortText;
    }

    public class KryptonDataGridView : DataGridView
    {
        public KryptonPalette Palette { get; set; }
        public PaletteMode PaletteMode { get; set; }
    }

    public static class KryptonMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
            => MessageBox.Show(text, caption, buttons, icon);
    }
}
