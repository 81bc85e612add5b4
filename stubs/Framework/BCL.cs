// Stand-in for the ERP's base class library (Selneza.BCL: ini reader, split container, text box and their enums); not the real product.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Selneza.BCL.Util.ICube
{
    /// <summary>Reads the settings file &lt;dir&gt;&lt;name&gt;.ini ([section] and key=value lines); none when absent.</summary>
    public class NeoICubeIniReader
    {
        readonly Dictionary<string, string> _values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public NeoICubeIniReader(string dir, string name)
        {
            string path = Path.Combine(dir ?? "", name + ".ini");
            if (!File.Exists(path)) return;
            string section = "";
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                int eq = line.IndexOf('=');
                if (line.StartsWith("[") && line.EndsWith("]")) section = line.Substring(1, line.Length - 2);
                else if (eq > 0) _values[section + "." + line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
        }
    }
}

namespace Selneza.BCL.Windows.Controls.Controls.Container
{
    public class SplitContainerExt : SplitContainer
    {
        /// <summary>Mono unmaps a panel sized to zero and, when the splitter comes back to the panel's
        /// last size, skips the resize that shows it again with the controls built meanwhile; leaving
        /// zero therefore passes through one pixel more.</summary>
        public new int SplitterDistance
        {
            get { return base.SplitterDistance; }
            set
            {
                if (value > 0 && base.SplitterDistance == 0) base.SplitterDistance = value + 1;
                base.SplitterDistance = value;
            }
        }
    }
}

namespace Selneza.BCL.Windows.Controls
{
    public enum InputModeEnum
    {
        None,
        NoControl,
        BelieveCodeBase
    }

    public enum VerticalAlignment
    {
        Middle,
        Center
    }

    /// <summary>The library's text box; FocusedSelectAll selects the text on entry.</summary>
    public class TextBoxExt : TextBox, ISupportInitialize
    {
        public bool AutoSkip { get; set; }
        public Color BorderColor { get; set; }
        public Color DisabledColor { get; set; }
        public bool FocusedSelectAll { get; set; }
        public InputModeEnum InputMode { get; set; }
        public bool IsRaiseDataChangedEvent { get; set; }
        public Color ReadOnlyColor { get; set; }
        public bool RequireInput { get; set; }
        public Color RequireInputColor { get; set; }
        public bool SelectedAllEnabled { get; set; }
        public string Text_NM { get; set; }
        public string Text_NMK { get; set; }
        public string ValidCharacter { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }

        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout();
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (FocusedSelectAll) SelectAll();
        }
    }
}

namespace Selneza.BCL.Windows.Controls.Button
{
    public enum StyleType
    {
        Close
    }
}
