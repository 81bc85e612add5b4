// Stand-in for the ERP control library's OneGrid (rows of labelled condition controls); not the real product.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Selneza.Asp.Windows.Base.ConstVariable;
using Selneza.Asp.Windows.BpControls;
using Selneza.Asp.Windows.OneControls.OneGrids.Events;

namespace Selneza.Asp.Windows.Base.ConstVariable
{
    /// <summary>The key that moves focus between condition controls.</summary>
    public enum KeyDirectionEnums { Tab, ShiftTab }
}

namespace Selneza.Asp.Windows.OneControls.OneGrids.Events
{
    public delegate void ItemFocusEventHandler(object sender, ItemFocusEventArgs e);

    /// <summary>Focus is about to leave Control by KeyDirection; Cancel keeps it there.</summary>
    public class ItemFocusEventArgs : EventArgs
    {
        public ItemFocusEventArgs(Control control, KeyDirectionEnums keyDirection)
        {
            Control = control;
            KeyDirection = keyDirection;
        }

        public Control Control { get; private set; }
        public KeyDirectionEnums KeyDirection { get; private set; }
        public bool Cancel { get; set; }
    }
}

namespace Selneza.Asp.Windows.OneControls.OneGrids
{
    /// <summary>How an item places its controls, the last added on the left: Equal in equal columns (one
    /// a control: a condition row of three gets three); Logical1 / Logical2 side by side with their own
    /// widths (the designer's two layouts, placed alike here); Custom at their own locations.</summary>
    public enum ItemSizeMode { Equal, Custom, Logical1, Logical2 }

    /// <summary>AutoSizeY: the item's height follows its controls; Manual: the height as set.</summary>
    public enum SizeMode { Manual, AutoSizeY }

    /// <summary>Items stacked top to bottom, each as wide as the grid.</summary>
    public class OneGrid : UserControl, IGridStyle
    {
        readonly OneGridItemCollection _items;
        L_Base _lastFocused;
        bool _layingOut;

        public OneGrid()
        {
            _items = new OneGridItemCollection(this);
            AutoScaleMode = AutoScaleMode.None;
        }

        /// <summary>A dialog's scaling reaches the grid's size and items here: Mono scales a nested
        /// container's size and children only by the factor of the container just above it, which is
        /// none inside a split container.</summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, BoundsSpecified.All);
            if (specified == BoundsSpecified.Location)
                foreach (OneGridItem item in _items) item.Scale(factor);
        }

        public OneGridItemCollection ItemCollection { get { return _items; } }

        public string UniqueID { get; set; }

        /// <summary>Raised on Tab / Shift+Tab from a condition control, before focus moves.</summary>
        public event ItemFocusEventHandler BeforeItemFocusChange;

        /// <summary>True while focus is anywhere inside the grid.</summary>
        public override bool Focused { get { return ContainsFocus; } }

        /// <summary>The condition control holding focus, else the one that held it last.</summary>
        public Control FocusedControl
        {
            get
            {
                foreach (L_Base c in Conditions())
                    if (c.ContainsFocus) return c;
                return _lastFocused != null && Contains(_lastFocused) ? _lastFocused : null;
            }
        }

        public void SetFocusEnabledFirstControl()
        {
            List<L_Base> list = EnabledConditions();
            if (list.Count > 0) FocusCondition(list[0]);
        }

        public Control GetEnabledLastControl()
        {
            List<L_Base> list = EnabledConditions();
            return list.Count > 0 ? list[list.Count - 1] : null;
        }

        /// <summary>Takes in the items' current controls: lays them out and forgets a removed focus.</summary>
        public void ReSetBindingItems()
        {
            if (_lastFocused != null && !Contains(_lastFocused)) _lastFocused = null;
            LayoutItems();
        }

        internal static void NoteFocus(L_Base control)
        {
            for (Control p = control.Parent; p != null; p = p.Parent)
            {
                OneGrid grid = p as OneGrid;
                if (grid != null) { grid._lastFocused = control; return; }
            }
        }

        /// <summary>Tab / Shift+Tab from a condition control: raises BeforeItemFocusChange, then moves
        /// to the next / previous enabled condition. False when there is none (focus leaves the grid).</summary>
        internal static bool TabFrom(L_Base control, bool back)
        {
            OneGrid grid = null;
            for (Control p = control.Parent; p != null && grid == null; p = p.Parent) grid = p as OneGrid;
            if (grid == null) return false;
            ItemFocusEventArgs e = new ItemFocusEventArgs(control, back ? KeyDirectionEnums.ShiftTab : KeyDirectionEnums.Tab);
            if (grid.BeforeItemFocusChange != null) grid.BeforeItemFocusChange(grid, e);
            if (e.Cancel) return true;
            List<L_Base> list = grid.EnabledConditions();
            int next = list.IndexOf(control) + (back ? -1 : 1);
            if (list.IndexOf(control) < 0 || next < 0 || next >= list.Count) return false;
            grid.FocusCondition(list[next]);
            return true;
        }

        void FocusCondition(L_Base c)
        {
            _lastFocused = c;
            c.FocusInput();
        }

        /// <summary>Condition controls in focus order: items in order, each item's by TabIndex.</summary>
        List<L_Base> Conditions()
        {
            List<L_Base> list = new List<L_Base>();
            foreach (OneGridItem item in _items)
            {
                List<L_Base> row = new List<L_Base>();
                foreach (Control c in item.Controls)
                    if (c is L_Base) row.Add((L_Base)c);
                List<L_Base> sorted = new List<L_Base>(row);
                sorted.Sort((a, b) => a.TabIndex != b.TabIndex ? a.TabIndex.CompareTo(b.TabIndex) : row.IndexOf(a).CompareTo(row.IndexOf(b)));
                list.AddRange(sorted);
            }
            return list;
        }

        List<L_Base> EnabledConditions()
        {
            return Conditions().FindAll(c => c.TabStop && c.Enabled && c.CanTakeInput);
        }

        internal void LayoutItems()
        {
            if (_layingOut) return;
            _layingOut = true;
            try
            {
                int y = AutoScrollPosition.Y;
                foreach (OneGridItem item in _items)
                {
                    item.SetBounds(0, y, ClientSize.Width, item.Height);
                    item.ArrangeControls();
                    y += item.Height;
                }
            }
            finally { _layingOut = false; }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            LayoutItems();
        }
    }

    /// <summary>The items of a OneGrid, in display order.</summary>
    public class OneGridItemCollection : IEnumerable<OneGridItem>
    {
        readonly OneGrid _grid;
        readonly List<OneGridItem> _list = new List<OneGridItem>();

        internal OneGridItemCollection(OneGrid grid) { _grid = grid; }

        public int Count { get { return _list.Count; } }

        public OneGridItem this[int index] { get { return _list[index]; } }

        public void Add(OneGridItem item)
        {
            _list.Add(item);
            _grid.Controls.Add(item);
            _grid.LayoutItems();
        }

        public void AddRange(OneGridItem[] items)
        {
            foreach (OneGridItem item in items)
            {
                _list.Add(item);
                _grid.Controls.Add(item);
            }
            _grid.LayoutItems();
        }

        public void Clear()
        {
            foreach (OneGridItem item in _list) _grid.Controls.Remove(item);
            _list.Clear();
            _grid.ReSetBindingItems();
        }

        public IEnumerator<OneGridItem> GetEnumerator() { return _list.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return _list.GetEnumerator(); }
    }

    /// <summary>One row of condition controls.</summary>
    public class OneGridItem : Panel
    {
        ItemSizeMode _itemSizeMode = ItemSizeMode.Equal;
        SizeMode _sizeMode = SizeMode.Manual;
        bool _arranging;

        public OneGridItem()
        {
            Size = new Size(200, 22);
        }

        public ItemSizeMode ItemSizeMode
        {
            get { return _itemSizeMode; }
            set { _itemSizeMode = value; ArrangeControls(); }
        }

        public SizeMode SizeMode
        {
            get { return _sizeMode; }
            set { _sizeMode = value; ArrangeControls(); }
        }

        /// <summary>Places the controls as ItemSizeMode says; with AutoSizeY the height then fits them.</summary>
        internal void ArrangeControls()
        {
            if (_arranging) return;
            _arranging = true;
            try
            {
                int count = Controls.Count;
                int columnWidth = Math.Max(0, (ClientSize.Width - 2) / Math.Max(1, count));
                int x = 2;
                for (int k = 0; k < count && _itemSizeMode != ItemSizeMode.Custom; k++)
                {
                    Control c = Controls[count - 1 - k];
                    int width = _itemSizeMode == ItemSizeMode.Equal ? Math.Max(0, columnWidth - 4) : c.Width;
                    c.SetBounds(x, Math.Max(0, (Height - c.Height) / 2), width, c.Height);
                    x += _itemSizeMode == ItemSizeMode.Equal ? columnWidth : width + 2;
                }
                if (_sizeMode == SizeMode.AutoSizeY)
                {
                    int bottom = 0;
                    foreach (Control c in Controls) bottom = Math.Max(bottom, c.Bottom);
                    Height = Math.Max(22, bottom + 2);
                }
            }
            finally { _arranging = false; }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            ArrangeControls();
        }
    }
}
