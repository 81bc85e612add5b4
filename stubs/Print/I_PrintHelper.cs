// Stand-in for the ERP print library's print helper (I_PrintHelper); not the real product. It draws no
// layout: it writes what would be printed as text to Print\<lang>\Out\ and shows it in a preview window.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Selneza.Asp.Windows.Print
{
    /// <summary>
    /// Collects a print job through setters that only store values, which SetInit clears before
    /// each new job, and consumes that state in ShowPrintDialog. There the dialog handler picks the
    /// contents by curSel. The print handler then may replace the layout file and rewrite each
    /// cell's text through one shared PrintArgs object. The result is tab-separated lines (strings
    /// and captions in ordinal name order, tables by index), saved under Out with the print id and
    /// time in the name and shown in PrintPreviewForm.
    /// </summary>
    public class I_PrintHelper
    {
        public delegate void PrintDialogEventHandler(object sender, PrintDialogArgs args);
        public delegate bool PrintEventHandler(object sender, PrintArgs args);

        public event PrintDialogEventHandler OnPrintDialogEventProc;
        public event PrintEventHandler OnPrintEventProc;

        PrintDialogOptionType _option;
        int _printId;
        PrintOrientation _orientation;
        readonly List<KeyValuePair<string, string>> _contents = new List<KeyValuePair<string, string>>();
        readonly SortedDictionary<string, string> _stringData = new SortedDictionary<string, string>(StringComparer.Ordinal);
        readonly SortedDictionary<string, string> _captions = new SortedDictionary<string, string>(StringComparer.Ordinal);
        readonly SortedDictionary<int, DataTable> _tables = new SortedDictionary<int, DataTable>();
        int _formPaint;
        bool _rdsPaint;
        string _loopPartName = "";
        int _pageRowCnt;
        int _loopHeight;
        string _groupName = "";

        /// <summary>Starts a new print job: forgets the contents, data and settings of the last one.</summary>
        public void SetInit(PrintDialogOptionType option, int printId)
        {
            _option = option;
            _printId = printId;
            _orientation = PrintOrientation.Vertical;
            _contents.Clear();
            _stringData.Clear();
            _captions.Clear();
            _tables.Clear();
            _formPaint = 0;
            _rdsPaint = false;
            _loopPartName = "";
            _pageRowCnt = 0;
            _loopHeight = 0;
            _groupName = "";
        }

        /// <summary>Adds printable contents: a title and its layout file (a name under Print\&lt;lang&gt;\ or a full path; "" for none).</summary>
        public void AddContentsString(string title, string scriptFile)
        {
            _contents.Add(new KeyValuePair<string, string>(title, scriptFile));
        }

        public void SetPrintPaperOrientation(PrintOrientation orientation) { _orientation = orientation; }

        public void SetStringData(string name, string value) { _stringData[name] = value; }

        public void SetColumnInfo(string name, string caption) { _captions[name] = caption; }

        public void SetFormPaint(int formPaint) { _formPaint = formPaint; }

        public void SetRDSPaint(bool paint) { _rdsPaint = paint; }

        public void SetRDSLoopPartName(string partName) { _loopPartName = partName; }

        public void SetRDSPageRowCnt(int count) { _pageRowCnt = count; }

        public void SetRDSLoopHeight(int height) { _loopHeight = height; }

        public void SetRDSGroupName(string groupName) { _groupName = groupName; }

        /// <summary>Sets the rows printed in the layout's data part number <paramref name="index"/>.</summary>
        public void SetDataTable(DataTable table, int index) { _tables[index] = table; }

        /// <summary>
        /// Opens the print: raises OnPrintDialogEventProc (OnOpen), then OnPrintEventProc with EXPORTPREPARE,
        /// then EXPORTING for every field of every row; writes the result to Print\&lt;lang&gt;\Out\ and previews it.
        /// A handler returning false stops the print.
        /// </summary>
        public void ShowPrintDialog()
        {
            if (_contents.Count == 0) return;

            PrintDialogArgs dlgArgs = new PrintDialogArgs();
            dlgArgs.Action = PrintDialogActionEnum.OnOpen;
            dlgArgs.curSel = 0;
            dlgArgs.orient = _orientation == PrintOrientation.Horizontal ? PrintDialogAttr.Horizontal : PrintDialogAttr.Vertical;
            if (OnPrintDialogEventProc != null) OnPrintDialogEventProc(this, dlgArgs);

            int sel = dlgArgs.curSel;
            PrintArgs args = new PrintArgs();
            args.Action = PrintActionEnum.EXPORTPREPARE;
            args.curSel = sel;
            args.scriptFile = _contents[sel].Value;
            if (!Raise(args)) return;

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("LAYOUT\t" + LayoutPath(args.scriptFile));
            sb.AppendLine("TITLE\t" + Clean(_contents[sel].Key));
            sb.AppendLine("ORIENT\t" + dlgArgs.orient);
            sb.AppendLine(string.Format("SETTINGS\tOption={0}\tId={1}\tFormPaint={2}\tRDSPaint={3}\tLoopPart={4}\tPageRowCnt={5}\tLoopHeight={6}\tGroup={7}",
                _option, _printId, _formPaint, _rdsPaint, _loopPartName, _pageRowCnt, _loopHeight, Clean(_groupName)));
            foreach (KeyValuePair<string, string> item in _stringData)
                sb.AppendLine("STRING\t" + item.Key + "\t" + Clean(item.Value));
            foreach (KeyValuePair<string, string> item in _captions)
                sb.AppendLine("CAPTION\t" + item.Key + "\t" + Clean(item.Value));

            foreach (KeyValuePair<int, DataTable> table in _tables)
            {
                DataTable dt = table.Value;
                sb.AppendLine(string.Format("TABLE\t{0}\t{1}", table.Key, dt.Rows.Count));
                StringBuilder names = new StringBuilder("COLUMNS");
                StringBuilder captions = new StringBuilder("HEADER");
                foreach (DataColumn col in dt.Columns)
                {
                    string caption;
                    names.Append('\t').Append(col.ColumnName);
                    captions.Append('\t').Append(Clean(_captions.TryGetValue(col.ColumnName, out caption) ? caption : col.ColumnName));
                }
                sb.AppendLine(names.ToString());
                sb.AppendLine(captions.ToString());

                foreach (DataRow row in dt.Rows)
                {
                    StringBuilder line = new StringBuilder("ROW");
                    foreach (DataColumn col in dt.Columns)
                    {
                        args.Action = PrintActionEnum.EXPORTING;
                        args.@var = "@" + col.ColumnName;
                        args.value = row[col] == DBNull.Value ? "" : Convert.ToString(row[col]);
                        if (!Raise(args)) return;
                        line.Append('\t').Append(Clean(args.value));
                    }
                    sb.AppendLine(line.ToString());
                }
            }

            string outDir = Path.Combine(PrintDir(), "Out");
            Directory.CreateDirectory(outDir);
            string outFile = Path.Combine(outDir, string.Format("PRINT_{0:000}_{1:yyyyMMddHHmmssfff}.txt", _printId, DateTime.Now));
            File.WriteAllText(outFile, sb.ToString(), Encoding.UTF8);

            using (PrintPreviewForm preview = new PrintPreviewForm(_contents[sel].Key, sb.ToString()))
            {
                preview.ShowDialog();
            }
        }

        bool Raise(PrintArgs args)
        {
            return OnPrintEventProc == null || OnPrintEventProc(this, args);
        }

        /// <summary>ExecuteDir\Print\&lt;lang&gt;, the installed print folder.</summary>
        internal static string PrintDir()
        {
            return Path.Combine(Selneza.Asp.Windows.Base.IGlobal.InfoSys.ExecuteDir, "Print", Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language);
        }

        static string LayoutPath(string scriptFile)
        {
            if (string.IsNullOrEmpty(scriptFile)) return "";
            return Path.IsPathRooted(scriptFile) ? scriptFile : Path.Combine(PrintDir(), scriptFile);
        }

        static string Clean(string text)
        {
            return text == null ? "" : text.Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');
        }
    }

    /// <summary>The read-only preview of a print: text box "txtPreview" and button "btnClose".</summary>
    internal class PrintPreviewForm : Form
    {
        public PrintPreviewForm(string title, string text)
        {
            Name = "PrintPreview";
            Text = "Print preview - " + title;
            Size = new System.Drawing.Size(800, 600);
            StartPosition = FormStartPosition.CenterScreen;

            TextBox txtPreview = new TextBox();
            txtPreview.Name = "txtPreview";
            txtPreview.Multiline = true;
            txtPreview.ReadOnly = true;
            txtPreview.WordWrap = false;
            txtPreview.ScrollBars = ScrollBars.Both;
            txtPreview.Dock = DockStyle.Fill;
            txtPreview.Text = text.Replace("\r\n", "\n").Replace("\n", "\r\n");

            Button btnClose = new Button();
            btnClose.Name = "btnClose";
            btnClose.Text = "Close";
            btnClose.Dock = DockStyle.Bottom;
            btnClose.DialogResult = DialogResult.OK;

            Controls.Add(txtPreview);
            Controls.Add(btnClose);
            AcceptButton = btnClose;
            CancelButton = btnClose;
        }
    }
}
