// Stand-in for the ERP's frame window (the host program): opens one page by its code, with a toolbar and a status bar; not the real product.
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Selneza.Asp.BL.Base;
using Selneza.Asp.BL.Sys;
using Selneza.Asp.Pages.Sys;
using Selneza.Asp.Windows.Base;
using Selneza.Asp.Windows.Base.TitleBar;
using Selneza.Asp.Windows.Forms;

namespace Selneza.Frame
{
    /// <summary>
    /// The frame: toolbar (Search, Delete, Print, Close, then the page's own buttons), the page in
    /// the middle, a status bar. Creating one resets the host state (IGlobal) to this frame.
    /// </summary>
    public class FrameForm : Form
    {
        readonly ToolStrip _toolBar = new ToolStrip { Name = "toolBar", GripStyle = ToolStripGripStyle.Hidden };
        readonly StatusStrip _statusBar = new StatusStrip { Name = "statusBar" };
        readonly ToolStripStatusLabel _statusText = new ToolStripStatusLabel { Name = "statusText", Spring = true, TextAlign = ContentAlignment.MiddleLeft };
        readonly SYZ9000BL _server = new SYZ9000BL();

        public FrameForm(string pageCode, string module)
        {
            string exe = typeof(FrameForm).Assembly.Location;
            NameValueCollection settings = new NameValueCollection();
            foreach (KeyValueConfigurationElement setting in ConfigurationManager.OpenExeConfiguration(exe).AppSettings.Settings)
                settings[setting.Key] = setting.Value;
            IGlobal.InfoConfig.Settings = settings;
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("SELNEZA_DB")) && !string.IsNullOrEmpty(settings["SELNEZA_DB"]))
                BaseDAL.ConnectionString = settings["SELNEZA_DB"];

            string dir = Path.GetDirectoryName(exe) + Path.DirectorySeparatorChar;
            IGlobal.InfoSys.ExecuteDir = dir;
            string print = Path.Combine(dir, "Print", IGlobal.GlobalConfig.CApplication.Language);
            Directory.CreateDirectory(Path.Combine(print, "Def"));
            Directory.CreateDirectory(Path.Combine(print, "User"));

            IGlobal.IMFrame.Server = _server;
            IGlobal.IMFrame.StatusLabel = _statusText;
            IGlobal.IMFrame.SetStatusBarMessage("");
            string grant = settings["Grant"] ?? "";
            IGlobal.CurrentPage.PageCode = pageCode;
            IGlobal.CurrentPage.Grant = grant;

            Page = new SYZ9000 { Dock = DockStyle.Fill };
            Page.InfoPage = new InfoPage { PageCode = pageCode, Module = module, Grant = grant };

            AddButton("btnSearch", "조회", (s, e) => Page.OnToolBarSelect());
            AddButton("btnDelete", "삭제", (s, e) => Page.OnToolBarDelete());
            AddButton("btnPrint", "인쇄", (s, e) => Page.OnToolBarPrint());
            AddButton("btnClose", "닫기", (s, e) => { if (Page.OnToolBarClose()) Close(); });
            foreach (ButtonVS button in Page.CustomButtonItems)
            {
                ButtonVS custom = button;
                ToolStripButton item = AddButton(custom.Name, custom.Text, (s, e) => Page.OnToolBarCustom(custom, EventArgs.Empty));
                item.Enabled = custom.Enabled;
                item.Available = custom.Visible;
                custom.EnabledChanged += (s, e) => item.Enabled = custom.Enabled;
                custom.VisibleChanged += (s, e) => item.Available = custom.Visible;
            }
            _statusBar.Items.Add(_statusText);

            Name = "FrameForm";
            Text = pageCode;
            ClientSize = new Size(1000, 700);
            Controls.Add(Page);
            Controls.Add(_toolBar);
            Controls.Add(_statusBar);
        }

        /// <summary>The page shown.</summary>
        public PageBase Page { get; private set; }

        ToolStripButton AddButton(string name, string text, EventHandler click)
        {
            ToolStripButton item = new ToolStripButton(text) { Name = name };
            item.Click += click;
            _toolBar.Items.Add(item);
            return item;
        }

        /// <summary>Keys while the focus is outside the page (toolbar, frame) go to the page too.</summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (!Page.ContainsFocus && Page.RaiseUIKeyDown(keyData)) return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            _server.Dispose();
        }

        /// <summary>Arguments: page code and module (defaults SYZ9000, S).</summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.ThreadException += (s, e) => IGlobal.IMFrame.ShowError(e.Exception);
            Application.Run(new FrameForm(args.Length > 0 ? args[0] : "SYZ9000", args.Length > 1 ? args[1] : "S"));
        }
    }
}
