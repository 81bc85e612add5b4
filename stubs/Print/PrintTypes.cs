// Stand-in for the ERP print library's argument and option types (Selneza.Asp.Windows.Print); not the real product.
namespace Selneza.Asp.Windows.Print
{
    public enum PrintActionEnum { EXPORTPREPARE, EXPORTING }

    public enum PrintDialogActionEnum { OnOpen, OnPrintDlgChange }

    public enum PrintDialogAttr { Horizontal, Vertical }

    public enum PrintOrientation { Horizontal, Vertical }

    public enum PrintDialogOptionType { ShowPageNumbers }

    /// <summary>Passed to OnPrintEventProc: the step, the selected contents, and the field being exported.</summary>
    public class PrintArgs
    {
        public PrintActionEnum Action { get; set; }
        public int curSel { get; set; }
        /// <summary>The layout file of the selected contents; a handler may replace it while preparing.</summary>
        public string scriptFile { get; set; }
        /// <summary>While exporting: "@" + column name.</summary>
        public string @var { get; set; }
        /// <summary>While exporting: the cell's text; the handler may write it back formatted.</summary>
        public string value { get; set; }
    }

    /// <summary>Passed to OnPrintDialogEventProc.</summary>
    public class PrintDialogArgs
    {
        public PrintDialogActionEnum Action { get; set; }
        public int curSel { get; set; }
        public PrintDialogAttr orient { get; set; }
    }
}
