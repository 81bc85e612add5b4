// Stand-in for the ERP control library's code help (help events, pick-list dialog, standard helps, code lists); not the real product.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySqlConnector;
using Selneza.Asp.BL.Base;

namespace Selneza.Asp.Windows.BpControls
{
    /// <summary>Help: the help button was clicked; Search: Enter was pressed on a typed code.</summary>
    public enum CodeHelpEnum { Help, Search }

    /// <summary>The help about to run: its ID and extra SQL condition (on the help table, aliased A).</summary>
    public interface IHelpForm
    {
        CODEHELP_DEF HelpID { get; set; }
        string WhereClause { get; set; }
    }

    public delegate void HelpButtonClickEventHandler(object sender, HelpEventArgs e);

    public class HelpEventArgs : EventArgs
    {
        internal HelpEventArgs(CodeHelpEnum source, CODEHELP_DEF helpID, string whereClause)
        {
            Source = source;
            IHelpForm = new HelpForm { HelpID = helpID, WhereClause = whereClause };
        }

        public CodeHelpEnum Source { get; private set; }
        public IHelpForm IHelpForm { get; private set; }

        /// <summary>Set by the handler to stop the standard help.</summary>
        public bool Cancel { get; set; }

        class HelpForm : IHelpForm
        {
            public CODEHELP_DEF HelpID { get; set; }
            public string WhereClause { get; set; }
        }
    }

    /// <summary>Modal pick list over a table's mapped columns (list "list", buttons "btnOK", "btnCancel");
    /// OK hands back the chosen rows of the table.</summary>
    public class CustomHelpDialog : Form
    {
        readonly DataTable _table;
        readonly ListView _list = new ListView();
        string[] _names = new string[0];
        string[] _mapping;
        int[] _sizes = new int[0];

        public CustomHelpDialog(DataTable table)
        {
            CreatedCount++;
            _table = table;
            SelectedDataRows = new DataRow[0];
            VisibleNumber = true;

            _list.Name = "list";
            _list.View = View.Details;
            _list.FullRowSelect = true;
            _list.HideSelection = false;
            _list.Dock = DockStyle.Fill;
            _list.DoubleClick += (s, e) => Choose();

            System.Windows.Forms.Button ok = new System.Windows.Forms.Button { Name = "btnOK", Text = "확인", Size = new Size(75, 23) };
            System.Windows.Forms.Button cancel = new System.Windows.Forms.Button { Name = "btnCancel", Text = "취소", Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) => Choose();
            FlowLayoutPanel bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
            bottom.Controls.Add(cancel);
            bottom.Controls.Add(ok);
            Controls.Add(_list);
            Controls.Add(bottom);
            ClientSize = new Size(360, 320);

            AcceptButton = ok;
            CancelButton = cancel;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
        }

        /// <summary>Dialogs made so far (a help handler that made one has shown its own help).</summary>
        internal static int CreatedCount { get; private set; }

        public bool CanMultiSelect { get; set; }
        public bool VisibleNumber { get; set; }
        public string TitleText { get { return Text; } set { Text = value; } }

        /// <summary>The first chosen row, or null.</summary>
        public DataRow DataRow { get { return SelectedDataRows.Length > 0 ? SelectedDataRows[0] : null; } }

        public DataRow[] SelectedDataRows { get; protected set; }

        public void SetColName(params string[] names) { _names = names ?? new string[0]; }
        public void SetColMappingName(params string[] names) { _mapping = names; }
        public void SetColSize(params int[] sizes) { _sizes = sizes ?? new int[0]; }

        /// <summary>The row whose first mapped column equals text, else null; nothing is shown.</summary>
        public DataRow CodeSearch(string text)
        {
            string[] columns = Mapping();
            if (_table == null || columns.Length == 0) return null;
            foreach (DataRow row in _table.Rows)
                if (row[columns[0]].ToString() == (text ?? "")) return row;
            return null;
        }

        string[] Mapping()
        {
            if (_mapping != null && _mapping.Length > 0) return _mapping;
            if (_table == null) return new string[0];
            string[] all = new string[_table.Columns.Count];
            for (int i = 0; i < all.Length; i++) all[i] = _table.Columns[i].ColumnName;
            return all;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            string[] columns = Mapping();
            _list.MultiSelect = CanMultiSelect;
            _list.Columns.Clear();
            _list.Items.Clear();
            if (VisibleNumber) _list.Columns.Add("No.", 40);
            int width = VisibleNumber ? 40 : 0;
            for (int i = 0; i < columns.Length; i++)
            {
                int w = i < _sizes.Length ? _sizes[i] : 100;
                _list.Columns.Add(i < _names.Length ? _names[i] : columns[i], w);
                width += w;
            }
            if (_table != null)
            {
                int n = 0;
                foreach (DataRow row in _table.Rows)
                {
                    n++;
                    ListViewItem item = new ListViewItem(VisibleNumber ? n.ToString() : row[columns[0]].ToString());
                    for (int i = VisibleNumber ? 0 : 1; i < columns.Length; i++) item.SubItems.Add(row[columns[i]].ToString());
                    item.Tag = row;
                    _list.Items.Add(item);
                }
            }
            if (_list.Items.Count > 0) _list.Items[0].Selected = true;
            ClientSize = new Size(Math.Max(360, Math.Min(900, width + 30)), ClientSize.Height);
        }

        void Choose()
        {
            DataRow[] rows = new DataRow[_list.SelectedItems.Count];
            for (int i = 0; i < rows.Length; i++) rows[i] = (DataRow)_list.SelectedItems[i].Tag;
            SelectedDataRows = rows;
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>Reads of the stand-in tables, and the standard code help over SYS_CODEHELP.</summary>
    internal static class CodeHelp
    {
        /// <summary>The code typed in the control whose help is running (what a Search looks for).</summary>
        internal static string SearchText { get; set; }

        internal static string CompanyCode { get { return Selneza.Asp.Windows.Base.IGlobal.InfoCompany.CompanyCode; } }

        /// <summary>Runs sql with the given name/value parameter pairs.</summary>
        internal static DataTable Query(string sql, params object[] parameters)
        {
            using (MySqlConnection connection = new MySqlConnection(BaseDAL.ConnectionString))
            using (MySqlCommand command = new MySqlCommand(sql, connection))
            {
                for (int i = 0; i + 1 < parameters.Length; i += 2)
                    command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1] ?? DBNull.Value);
                DataTable table = new DataTable();
                using (MySqlDataAdapter adapter = new MySqlDataAdapter(command)) adapter.Fill(table);
                return table;
            }
        }

        /// <summary>The standard help for helpID: Search looks code up (row, or null to clear); Help shows the
        /// pick list (false when it is cancelled). False also for an ID that names no help.</summary>
        internal static bool Run(CODEHELP_DEF helpID, string whereClause, CodeHelpEnum source, string code, string title, out DataRow row)
        {
            row = null;
            if ((int)helpID < 0 || !Enum.IsDefined(typeof(CODEHELP_DEF), helpID)) return false;
            string sql = "SELECT A.CD, A.NM FROM SYS_CODEHELP A WHERE A.HELP_ID = @help AND A.CO_CD = @co"
                + (string.IsNullOrEmpty(whereClause) ? "" : " AND (" + whereClause + ")");
            if (source == CodeHelpEnum.Search)
            {
                DataTable found = Query(sql + " AND A.CD = @cd", "@help", helpID.ToString(), "@co", CompanyCode, "@cd", code ?? "");
                row = found.Rows.Count > 0 ? found.Rows[0] : null;
                return true;
            }
            DataTable table = Query(sql + " ORDER BY A.CD", "@help", helpID.ToString(), "@co", CompanyCode);
            using (CustomHelpDialog dialog = new CustomHelpDialog(table))
            {
                dialog.SetColName("코드", "명칭");
                dialog.SetColMappingName("CD", "NM");
                dialog.SetColSize(100, 200);
                dialog.VisibleNumber = false;
                dialog.TitleText = title;
                if (dialog.ShowDialog() != DialogResult.OK || dialog.DataRow == null) return false;
                row = dialog.DataRow;
                return true;
            }
        }
    }

    /// <summary>Code lists (stand-in table SYS_CODE).</summary>
    public static class CtrlCode
    {
        /// <summary>FLAG_CD, FLAG_NM of the flag's codes for the company (null: the current one).</summary>
        public static DataTable GetCodeData(string flag, string companyCode)
        {
            return CodeHelp.Query("SELECT FLAG_CD, FLAG_NM FROM SYS_CODE WHERE CO_CD = @co AND FIELD_CD = @flag ORDER BY FLAG_CD",
                "@co", companyCode ?? CodeHelp.CompanyCode, "@flag", flag);
        }
    }
}
