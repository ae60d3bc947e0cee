// Stand-in for ObjectListView (BrightIdeasSoftware), which no package registry here serves: a Windows Forms ListView that shows model objects as rows, each column reading a property of the row object.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public class ObjectListView : ListView, ISupportInitialize
    {
        public enum ColumnSelectBehaviour { None }

        private HeaderFormatStyle _headerFormatStyle;

        public ObjectListView()
        {
            View = View.Details;
        }

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>Every column of the list, shown or not.</summary>
        public List<OLVColumn> AllColumns { get; } = new List<OLVColumn>();

        public HeaderFormatStyle HeaderFormatStyle
        {
            get => _headerFormatStyle;
            set
            {
                _headerFormatStyle = value;
                OwnerDraw = value != null;
                Invalidate();
            }
        }

        /// <summary>Text colour of selected rows; the list draws them in the system highlight text colour.</summary>
        public Color HighlightForegroundColor { get; set; }

        public bool SelectAllOnControlA { get; set; } = true;

        /// <summary>This list shows no column chooser on a header right-click.</summary>
        public bool SelectColumnsOnRightClick { get; set; } = true;

        public ColumnSelectBehaviour SelectColumnsOnRightClickBehaviour { get; set; }

        public object SelectedObject => SelectedItems.Count == 1 ? ((OLVListItem)SelectedItems[0]).RowObject : null;

        public void AddObject(object modelObject) => AddObjects(new[] { modelObject });

        public void AddObjects(ICollection modelObjects)
        {
            if (modelObjects == null)
                return;
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)(() => AddObjects(modelObjects)));
                return;
            }
            BeginUpdate();
            foreach (object model in modelObjects)
            {
                var item = new OLVListItem(model);
                for (int i = 0; i < Columns.Count; i++)
                {
                    var column = Columns[i] as OLVColumn;
                    string text = column?.GetStringValue(model) ?? string.Empty;
                    if (i > 0)
                    {
                        item.SubItems.Add(text);
                        continue;
                    }
                    item.Text = text;
                    object image = string.IsNullOrEmpty(column?.ImageAspectName) ? null : OLVColumn.GetValue(model, column.ImageAspectName);
                    if (image is int index) item.ImageIndex = index;
                    else if (image is string key) item.ImageKey = key;
                }
                Items.Add(item);
            }
            EndUpdate();
        }

        public void RemoveObject(object modelObject)
        {
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)(() => RemoveObject(modelObject)));
                return;
            }
            BeginUpdate();
            foreach (OLVListItem item in Items.Cast<OLVListItem>().Where(i => Equals(i.RowObject, modelObject)).ToList())
                Items.Remove(item);
            EndUpdate();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (SelectAllOnControlA && MultiSelect && e.KeyCode == Keys.A && e.Modifiers == Keys.Control)
            {
                foreach (ListViewItem item in Items)
                    item.Selected = true;
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnColumnWidthChanging(ColumnWidthChangingEventArgs e)
        {
            if (Columns[e.ColumnIndex] is OLVColumn column && column.MaximumWidth != -1 && e.NewWidth > column.MaximumWidth)
                e.NewWidth = column.MaximumWidth;
            base.OnColumnWidthChanging(e);
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            HeaderStateStyle style = (e.State & ListViewItemStates.Selected) != 0 ? _headerFormatStyle?.Pressed
                : (e.State & ListViewItemStates.Hot) != 0 ? _headerFormatStyle?.Hot : null;
            if (style == null || style.BackColor.IsEmpty)
            {
                e.DrawDefault = true;
                return;
            }
            using (var back = new SolidBrush(style.BackColor))
                e.Graphics.FillRectangle(back, e.Bounds);
            TextRenderer.DrawText(e.Graphics, e.Header.Text, Font, e.Bounds, ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            base.OnDrawColumnHeader(e);
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawItem(e);
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawSubItem(e);
        }
    }

    public class OLVColumn : ColumnHeader
    {
        /// <summary>Name of the row object's property (or field) this column shows; dots walk nested members.</summary>
        public string AspectName { get; set; }

        /// <summary>Name of the row object's member giving the row's image index or key (shown in the first column).</summary>
        public string ImageAspectName { get; set; }

        /// <summary>Kept for the list; shown columns are the ListView's Columns.</summary>
        public bool IsVisible { get; set; } = true;

        /// <summary>Widest the user can drag the column; -1 means no limit.</summary>
        public int MaximumWidth { get; set; } = -1;

        public Rectangle? CellPadding { get; set; }

        internal string GetStringValue(object rowObject)
            => string.IsNullOrEmpty(AspectName) ? string.Empty : Convert.ToString(GetValue(rowObject, AspectName)) ?? string.Empty;

        internal static object GetValue(object rowObject, string aspectName)
        {
            object value = rowObject;
            foreach (string name in aspectName.Split('.'))
            {
                if (value == null)
                    break;
                const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
                Type type = value.GetType();
                PropertyInfo property = type.GetProperty(name, flags);
                FieldInfo field = property == null ? type.GetField(name, flags) : null;
                value = property != null ? property.GetValue(value, null) : field?.GetValue(value);
            }
            return value;
        }
    }

    public class OLVListItem : ListViewItem
    {
        public OLVListItem(object rowObject)
        {
            RowObject = rowObject;
        }

        public object RowObject { get; }
    }

    public class HeaderStateStyle
    {
        public Color BackColor { get; set; }
    }

    /// <summary>Header looks for the mouse-over and pressed states.</summary>
    public class HeaderFormatStyle : Component
    {
        public HeaderStateStyle Hot { get; } = new HeaderStateStyle();
        public HeaderStateStyle Pressed { get; } = new HeaderStateStyle();
    }
}
