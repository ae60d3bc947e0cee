// Stand-in for the Krypton Toolkit (ComponentFactory.Krypton.Toolkit), which no package registry here serves: its context menu, shown as a Windows Forms ContextMenuStrip.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public abstract class KryptonContextMenuItemBase : Component
    {
        public bool Visible { get; set; } = true;

        internal abstract IEnumerable<ToolStripItem> CreateItems();
    }

    public class KryptonContextMenuCollection : Collection<KryptonContextMenuItemBase>
    {
        public void AddRange(KryptonContextMenuItemBase[] items)
        {
            foreach (KryptonContextMenuItemBase item in items)
                Add(item);
        }

        internal IEnumerable<ToolStripItem> CreateItems() => this.Where(i => i.Visible).SelectMany(i => i.CreateItems());
    }

    public class KryptonContextMenuItem : KryptonContextMenuItemBase
    {
        public string Text { get; set; }
        public bool Enabled { get; set; } = true;

        public event EventHandler Click;

        public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);

        internal override IEnumerable<ToolStripItem> CreateItems()
        {
            yield return new ToolStripMenuItem(Text, null, (s, e) => Click?.Invoke(this, e)) { Enabled = Enabled };
        }
    }

    public class KryptonContextMenuSeparator : KryptonContextMenuItemBase
    {
        internal override IEnumerable<ToolStripItem> CreateItems()
        {
            yield return new ToolStripSeparator();
        }
    }

    /// <summary>A group of items shown in line with the rest of the menu.</summary>
    public class KryptonContextMenuItems : KryptonContextMenuItemBase
    {
        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();

        internal override IEnumerable<ToolStripItem> CreateItems() => Items.CreateItems();
    }

    public class KryptonContextMenu : Component
    {
        private ContextMenuStrip _strip;

        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();
        public PaletteMode PaletteMode { get; set; }

        /// <summary>The object passed to the last Show.</summary>
        public object Caller { get; private set; }

        public event CancelEventHandler Opening;
        public event ToolStripDropDownClosedEventHandler Closed;

        public bool Show(object caller) => Show(caller, Control.MousePosition);

        public bool Show(object caller, Point screenPt)
        {
            Close();
            _strip?.Dispose();
            Caller = caller;
            var opening = new CancelEventArgs();
            Opening?.Invoke(this, opening);
            if (opening.Cancel)
                return false;
            _strip = new ContextMenuStrip();
            _strip.Items.AddRange(Items.CreateItems().ToArray());
            if (_strip.Items.Count == 0)
                return false;
            _strip.Closed += (s, e) => Closed?.Invoke(this, e);
            _strip.Show(screenPt);
            return true;
        }

        public void Close() => _strip?.Close();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _strip?.Dispose();
            base.Dispose(disposing);
        }
    }
}
