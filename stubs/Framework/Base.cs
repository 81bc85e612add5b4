// Stand-in for the ERP framework's base types (page info, title-bar buttons, key events); not the real product.
using System;
using System.Windows.Forms;

namespace Selneza.Asp.Windows.Base
{
    /// <summary>What the frame tells a page about itself.</summary>
    public class InfoPage
    {
        public string PageCode { get; set; } = "";
        public string Module { get; set; } = "";
        public string Grant { get; set; } = "";
    }
}

namespace Selneza.Asp.Windows.Base.TitleBar
{
    /// <summary>
    /// A page's own toolbar button (CustomButtonItems): the frame shows one toolbar button for it,
    /// following its Text, Enabled and Visible, and hands it to OnToolBarCustom when clicked.
    /// </summary>
    public class ButtonVS : Control
    {
        public bool EnabledPullDownAutoChecked { get; set; }
        public bool EnabledPullDownChecked { get; set; }
        public bool EnabledPullDownMultiChecked { get; set; }
    }
}

namespace Selneza.Asp.Windows.Base.Events
{
    /// <summary>A key reaching a page or dialog; Cancel marks it handled.</summary>
    public class UIKeyEventArgs : EventArgs
    {
        public UIKeyEventArgs(Keys key)
        {
            Key = key;
        }

        /// <summary>The key with its modifiers (Keys.Shift | Keys.Tab).</summary>
        public Keys Key { get; private set; }

        public bool Cancel { get; set; }
    }
}
