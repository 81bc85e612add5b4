// Stand-in for the ERP framework's page and dialog bases (PageBase, PageDialog) and message types; not the real product.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Selneza.Asp.Windows.Base;
using Selneza.Asp.Windows.Base.Events;
using Selneza.Asp.Windows.Base.TitleBar;
using Selneza.Asp.Windows.OneControls;

// The frame calls the pages' toolbar entry points and key handling.
[assembly: InternalsVisibleTo("SelnezaFrame")]

namespace Selneza.Asp.Windows.Forms
{
    public static class Msg
    {
        public enum IconType
        {
            Information,
            Question
        }
    }

    /// <summary>
    /// A page: the frame docks it in its middle, routes its toolbar to the OnToolBar* methods and
    /// keys to OnUIKeyDown; on load it runs StartInitControl then StartInitData.
    /// </summary>
    public class PageBase : UserControl
    {
        /// <summary>The area holding the page's controls.</summary>
        protected readonly Panel _MainArea = new Panel { Name = "_MainArea", Dock = DockStyle.Fill };

        readonly List<Control> _grids = new List<Control>();

        public PageBase()
        {
            // The size pages are designed at: their anchored controls keep their distances to it.
            Size = new Size(790, 565);
            Controls.Add(_MainArea);
        }

        public InfoPage InfoPage { get; set; } = new InfoPage();

        /// <summary>The page's own toolbar buttons, shown after the frame's.</summary>
        public List<ButtonVS> CustomButtonItems { get; } = new List<ButtonVS>();

        /// <summary>The column name for the current language; one language here.</summary>
        protected string CL(string name)
        {
            return name;
        }

        /// <summary>Registers the page's grids (for FocusedGrid2).</summary>
        protected void SetGrid(params Control[] grids)
        {
            _grids.Clear();
            _grids.AddRange(grids);
        }

        /// <summary>The registered grid holding focus, or null.</summary>
        protected IGridStyle FocusedGrid2 => _grids.FirstOrDefault(g => g.ContainsFocus) as IGridStyle;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            StartInitControl();
            StartInitData();
            // Showing the window focuses its first control: keep the focus the page set on load.
            Control focused = FocusedIn(this);
            Form form = FindForm();
            if (focused == null || form == null) return;
            EventHandler shown = null;
            shown = (s, a) => { form.Shown -= shown; form.BeginInvoke((Action)(() => { if (!focused.IsDisposed) focused.Focus(); })); };
            form.Shown += shown;
        }

        static Control FocusedIn(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                Control found = c.Focused && c.Controls.Count == 0 ? c : FocusedIn(c);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>Lays out the page's controls (first on load).</summary>
        protected virtual void StartInitControl()
        {
        }

        /// <summary>Loads the page's data and attaches its handlers (after StartInitControl).</summary>
        protected virtual void StartInitData()
        {
        }

        protected internal virtual void OnToolBarSelect()
        {
        }

        protected internal virtual void OnToolBarDelete()
        {
        }

        protected internal virtual void OnToolBarPrint()
        {
        }

        /// <summary>Whether the frame may close the page.</summary>
        public virtual bool OnToolBarClose()
        {
            return true;
        }

        /// <summary>A CustomButtonItems button (sender) was clicked.</summary>
        protected internal virtual void OnToolBarCustom(object sender, EventArgs e)
        {
        }

        protected virtual void OnUIKeyDown(UIKeyEventArgs keyData)
        {
        }

        /// <summary>Hands the key to OnUIKeyDown; true when the page cancelled (handled) it.</summary>
        internal bool RaiseUIKeyDown(Keys keyData)
        {
            UIKeyEventArgs e = new UIKeyEventArgs(keyData);
            OnUIKeyDown(e);
            return e.Cancel;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return RaiseUIKeyDown(keyData) || base.ProcessCmdKey(ref msg, keyData);
        }
    }

    /// <summary>
    /// A page's modal dialog: a title band (50) above the main area, 7 around it; StartInitControl
    /// then StartInitData on load, keys to OnUIKeyDown.
    /// </summary>
    public class PageDialog : Form
    {
        /// <summary>The area holding the dialog's controls; it asks for the size it was given (AutoSize dialogs).</summary>
        protected readonly Panel _MainArea = new MainArea { Name = "_MainArea", Dock = DockStyle.Fill, AutoSize = true };

        readonly List<Control> _grids = new List<Control>();

        public PageDialog()
        {
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            Padding = new Padding(7, 50, 7, 7);
            Controls.Add(_MainArea);
        }

        class MainArea : Panel
        {
            public override Size GetPreferredSize(Size proposedSize)
            {
                return Size;
            }
        }

        /// <summary>The dialog's title, shown in its caption and title band.</summary>
        public string TitleText
        {
            get { return Text; }
            set { Text = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Font bold = new Font(Font, FontStyle.Bold))
                TextRenderer.DrawText(e.Graphics, TitleText, bold, new Rectangle(7, 0, ClientSize.Width - 14, 50), ForeColor, TextFormatFlags.VerticalCenter);
        }

        public bool IsApplyStyle { get; set; }

        public string StyleID { get; set; }

        /// <summary>The column name for the current language; one language here.</summary>
        protected string CL(string name)
        {
            return name;
        }

        /// <summary>Registers the dialog's grids.</summary>
        protected void SetGrid(params Control[] grids)
        {
            _grids.Clear();
            _grids.AddRange(grids);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            StartInitControl();
            StartInitData();
        }

        protected virtual void StartInitControl()
        {
        }

        protected virtual void StartInitData()
        {
        }

        protected virtual void OnUIKeyDown(UIKeyEventArgs keyData)
        {
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            UIKeyEventArgs e = new UIKeyEventArgs(keyData);
            OnUIKeyDown(e);
            return e.Cancel || base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
