/*
 * Edits stored SQL entries one row at a time through a hidden grid that holds a private copy of
 * the caller's rows. The constructor copies the table, builds that grid and creates the
 * print-setting dialog. StartInitControl then binds the grid to this dialog's field grid and to
 * the two grids inside the print-setting dialog. StartInitData loads the rows, selects the
 * starting row and attaches the handlers. Each navigation button first writes the editors back
 * into the current row and then moves. OK, or the Tab key, writes the editors back, fills empty
 * name fields from their paired columns and closes with OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

using Selneza.Asp.Pages.Common;
using Selneza.Asp.Windows.Base;
using Selneza.Asp.Windows.BpControls;
using Selneza.Asp.Windows.Forms;
using Selneza.Asp.Windows.OneControls.FlexGrids;
using Selneza.Asp.Windows.OneControls.OneGrids;

using Selneza.BCL.Windows.Controls;


namespace Selneza.Asp.Pages.Sys
{
    public partial class SYZ9000_SQL_Dlg : PageDialog
    {
        /// <summary>
        /// Set only by the cast in the second constructor and read only for the page-code check in
        /// StartInitData.
        /// </summary>
        private SYZ9000 m_parentForm;
        public  FlexGrid     m_flexMain;
        public  DataTable    m_dtMain;
        private int          m_nIndex     = 0;
        /// <summary>
        /// Created once and reused on every click of the print-settings button. Its oneGrid1 and
        /// oneGrid2 are bound to m_flexMain, so it must exist before StartInitControl runs.
        /// </summary>
        private SYZ9000_SQL_PRINT_SETTING_Dlg m_SQL_PRINT_SETTING_Dlg;

        #region 폼생성자

        /// <summary>
        /// Runs only the designer layout; the grid, the table and the print-setting dialog fields
        /// stay null.
        /// </summary>
        public SYZ9000_SQL_Dlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// parent must be a SYZ9000, or the cast throws. index is the grid row that StartInitData
        /// selects first.
        /// </summary>
        public SYZ9000_SQL_Dlg(object parent, DataTable dt, int index)
        {
            m_parentForm = (SYZ9000)parent;
            m_flexMain      = new FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.m_flexMain)).BeginInit();
            // Added to _MainArea before InitializeComponent runs, so the grid already exists when
            // the designer layout is built.
            _MainArea.Controls.Add(this.m_flexMain);
            this.m_flexMain.Location = new System.Drawing.Point(0, 3);
            this.m_flexMain.Name = "m_flexMain";
            this.m_flexMain.Size = new System.Drawing.Size(581, 93);
            this.m_flexMain.TabIndex = 5;
            this.m_flexMain.Text = "flexGrid1";
            // The grid is never shown. It holds the rows and the current-row position, and the
            // user edits through the oneGrid1 fields and textQUERY.
            this.m_flexMain.Visible = false;
            ((System.ComponentModel.ISupportInitialize)(this.m_flexMain)).EndInit();

            // Clone copies only the schema, so rows are imported one by one. Deleted rows are
            // left out, as the page's grid does not show them either, so the incoming index (the
            // page grid's current row) points at the same entry in this dialog's grid.
            m_dtMain        = dt.Clone();
            foreach (DataRow row in dt.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                    m_dtMain.ImportRow(row);
            }
            m_nIndex        = index;
            
            // Receives this dialog, and its grids are passed to SetGrid and SetBinding during
            // initialisation.
            m_SQL_PRINT_SETTING_Dlg = new SYZ9000_SQL_PRINT_SETTING_Dlg(this);

            InitializeComponent();
        }
        
        #endregion

        #region 폼초기화

        protected override void StartInitControl()
        {
            try
            {
                this.IsApplyStyle = true;
                this.StyleID = "SYZ9000_SQL_Dlg";

                // The four grids are registered together before InitGridMain defines the columns
                // and the binding.
                SetGrid(m_flexMain, oneGrid1, m_SQL_PRINT_SETTING_Dlg.oneGrid1, m_SQL_PRINT_SETTING_Dlg.oneGrid2);
                m_flexMain.UniqueID     = "m_flexMain";
                oneGrid1.UniqueID       = "oneGrid1";
                m_SQL_PRINT_SETTING_Dlg.oneGrid1.UniqueID = "m_SQL_PRINT_SETTING_Dlg.oneGrid1";
                m_SQL_PRINT_SETTING_Dlg.oneGrid2.UniqueID = "m_SQL_PRINT_SETTING_Dlg.oneGrid2";

                InitGridMain();
            }
            catch (Exception Exp)
            {
                IGlobal.IMFrame.ShowError(Exp);
            }

        }

        protected override void StartInitData()
        {
            try
            {
                m_flexMain.SetDataSource(m_dtMain);
                // Moves the cursor to the starting row, so the reads and button states below apply
                // to that row.
                m_flexMain.Select(m_nIndex, "SQ");

                String szSQL = m_flexMain[m_flexMain.Row, CL("QUERY_TX")].ToString();
                // Stored text marks line breaks as space, CR, space. For example, "SELECT A \r
                // FROM T" is shown as "SELECT A" and "FROM T" on two lines, and the spaces around
                // the CR are dropped.
                textQUERY.Text = szSQL.Replace(" \r ", "\r\n");

                // Rows.Fixed is the first data row. With a single data row, this check and the
                // IsLastRow check below both hold, so all four navigation buttons start disabled.
                if (m_flexMain.Row == m_flexMain.Rows.Fixed)
                {
                    this.buttonFirst.Enabled = false;
                    this.buttonPrev.Enabled = false;
                }

                if (m_flexMain.IsLastRow)
                {
                    this.buttonNext.Enabled = false;
                    this.buttonLast.Enabled = false;
                }

                buttonOK.Click += new EventHandler(buttonOK_Click);
                buttonCancel.Click += new EventHandler(buttonCancel_Click);
                this.buttonFirst.Click += new System.EventHandler(this.buttonFirst_Click);
                this.buttonPrev.Click += new System.EventHandler(this.buttonPrev_Click);
                this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
                this.buttonLast.Click += new System.EventHandler(this.buttonLast_Click);
                buttonPrint_Setting.Click += new EventHandler(buttonPrint_Option_Click);

                // Reads the third and fourth characters of the page code. A code shorter than four
                // characters throws here, and the catch below reports it, after the handlers have
                // already been attached.
                if (m_parentForm.InfoPage.PageCode.Substring(2, 2).Equals("ZZ"))
                {
                    this.buttonFirst.Visible = false;
                    this.buttonPrev.Visible = false;
                    this.oSQ.Visible = false;
                    this.buttonNext.Visible = false;
                    this.buttonLast.Visible = false;
                }
            }
            catch (Exception Exp)
            {
                IGlobal.IMFrame.ShowError(Exp);
            }
        }

        #endregion

        #region InitGrid

        private void InitGridMain()
        {
            m_flexMain.SetStart(1, 1, 4, 1, false);

            // Three headers cover the number, title and remark columns styled below.
            m_flexMain.SetColHeadName("No.", LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1000, "제목"), LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1001, "비고"));
            m_flexMain.SetMultiLanguage("TITLE_NM","QUERY_TX");
            m_flexMain.SetColStyle(1, "SQ", 30, false, TextAlignEnum.RightCenter);
            m_flexMain.SetColStyle(2, CL("TITLE_NM"), 90, false, 30);
            m_flexMain.SetColStyle(3, "REMARK_DC", 90, false, 100);
            

            // A row is keyed by company, menu head and sequence number.
            m_flexMain.SetPKColumn("CO_CD", "MENU_HEAD", "SQ");
            m_flexMain.SetEnd(EndStyle.All);

            //set Binding
            m_flexMain.SetBinding(oneGrid1, m_SQL_PRINT_SETTING_Dlg.oneGrid1, m_SQL_PRINT_SETTING_Dlg.oneGrid2);
            m_flexMain.IsRaiseDBHandlerEvent = false;
        }
        #endregion

        #region Event 처리
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // An empty title is saved as "TITLE". The next two lines then fill whichever of
            // TITLE_NM and TITLE_NMK is empty from the other. For example, if TITLE_NM is "" and
            // TITLE_NMK is "Sales", both end as "Sales". The same pattern follows for QUERY_TX and
            // QUERY_TXK. These fallbacks apply only to the row current at OK, not to rows edited
            // earlier while navigating.
            m_flexMain[CL("TITLE_NM")]= oTitle.AControl.Text.Length == 0 ? "TITLE" : oTitle.AControl.Text;
            m_flexMain["TITLE_NM"] = string.IsNullOrEmpty(m_flexMain["TITLE_NM"].ToString()) ? m_flexMain["TITLE_NMK"] : m_flexMain["TITLE_NM"];
            m_flexMain["TITLE_NMK"] = string.IsNullOrEmpty(m_flexMain["TITLE_NMK"].ToString()) ? m_flexMain["TITLE_NM"] : m_flexMain["TITLE_NMK"];
            m_flexMain["REMARK_DC"]= oREMARK_DC.AControl.Text;
            m_flexMain[CL("QUERY_TX")] = textQUERY.Text;
            m_flexMain["QUERY_TX"] = string.IsNullOrEmpty(m_flexMain["QUERY_TX"].ToString()) ? m_flexMain["QUERY_TXK"] : m_flexMain["QUERY_TX"];
            m_flexMain["QUERY_TXK"] = string.IsNullOrEmpty(m_flexMain["QUERY_TXK"].ToString()) ? m_flexMain["QUERY_TX"] : m_flexMain["QUERY_TXK"];
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Only sets the result. Values already written into the grid rows during navigation stay
        /// there.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void buttonFirst_Click(object sender, System.EventArgs e)
        {
            // The editors are saved into the current row before the move, so edits made on that
            // row are kept. If the cursor is already on the first row, only the button states
            // change.
            if (m_flexMain.Row > m_flexMain.Rows.Fixed)
            {
                m_flexMain[CL("TITLE_NM")] = oTitle.AControl.Text;
                m_flexMain["REMARK_DC"] = oREMARK_DC.AControl.Text;
                m_flexMain[CL("QUERY_TX")] = textQUERY.Text;
                m_flexMain.Select(m_flexMain.Rows.Fixed, "SQ");
                String szSQL = m_flexMain[CL("QUERY_TX")].ToString();
                textQUERY.Text = szSQL.Replace(" \r ", "\r\n");
            }

            this.buttonFirst.Enabled = false;
            this.buttonPrev.Enabled = false;

            if (!m_flexMain.IsLastRow)
            {
                this.buttonNext.Enabled = true;
                this.buttonLast.Enabled = true;
            }
        }

        private void buttonPrev_Click(object sender, System.EventArgs e)
        {
            if (m_flexMain.Row > m_flexMain.Rows.Fixed)
            {
                m_flexMain[CL("TITLE_NM")] = oTitle.AControl.Text;
                m_flexMain["REMARK_DC"] = oREMARK_DC.AControl.Text;
                m_flexMain[CL("QUERY_TX")] = textQUERY.Text;
                // Moves up one grid row and reloads the query text for the new row.
                m_flexMain.Select(m_flexMain.Row - 1, "SQ");

                String szSQL = m_flexMain[CL("QUERY_TX")].ToString();
                textQUERY.Text = szSQL.Replace(" \r ", "\r\n");
            }
            // Buttons are re-evaluated after the move, so reaching the first row disables First
            // and Prev.
            if (m_flexMain.Row == m_flexMain.Rows.Fixed)
            {
                this.buttonFirst.Enabled = false;
                this.buttonPrev.Enabled = false;
            }

            if (!m_flexMain.IsLastRow)
            {
                this.buttonNext.Enabled = true;
                this.buttonLast.Enabled = true;
            }
        }

        private void buttonNext_Click(object sender, System.EventArgs e)
        {
            // Saves the editors and moves down only when a later row exists.
            if (!m_flexMain.IsLastRow)
            {
                m_flexMain[CL("TITLE_NM")] = oTitle.AControl.Text;
                m_flexMain["REMARK_DC"] = oREMARK_DC.AControl.Text;
                m_flexMain[CL("QUERY_TX")] = textQUERY.Text;
                m_flexMain.Select(m_flexMain.Row + 1, "SQ");
                String szSQL = m_flexMain[CL("QUERY_TX")].ToString();
                textQUERY.Text = szSQL.Replace(" \r ", "\r\n");
            }

            // Any row past the first one re-enables backward navigation.
            if (m_flexMain.Row > m_flexMain.Rows.Fixed)
            {
                this.buttonFirst.Enabled = true;
                this.buttonPrev.Enabled = true;
            }

            if (m_flexMain.IsLastRow)
            {
                this.buttonNext.Enabled = false;
                this.buttonLast.Enabled = false;
            }

        }

        private void buttonLast_Click(object sender, System.EventArgs e)
        {            
            if(!m_flexMain.IsLastRow)
            {
                m_flexMain[CL("TITLE_NM")] = oTitle.AControl.Text;
                m_flexMain["REMARK_DC"] = oREMARK_DC.AControl.Text;
                m_flexMain[CL("QUERY_TX")] = textQUERY.Text;
                // Rows.Count - 1 is the last grid row. With one fixed row and five data rows,
                // Count is 6, so row 5 is selected.
                m_flexMain.Select(m_flexMain.Rows.Count - 1, "SQ");
                String szSQL = m_flexMain[CL("QUERY_TX")].ToString();
                textQUERY.Text = szSQL.Replace(" \r ", "\r\n");
            }
            if (m_flexMain.Row > m_flexMain.Rows.Fixed)
            {
                this.buttonFirst.Enabled = true;
                this.buttonPrev.Enabled = true;
            }

            // After this handler the cursor is always on the last row, so forward buttons are
            // disabled without a check.
            this.buttonNext.Enabled = false;
            this.buttonLast.Enabled = false;
        }
        #endregion

        private void buttonPrint_Option_Click(object sender, EventArgs e)
        {
            // Modal. The same instance is shown each time, so its grid state carries over between
            // openings.
            m_SQL_PRINT_SETTING_Dlg.ShowDialog();
        }

        protected override void OnUIKeyDown(Selneza.Asp.Windows.Base.Events.UIKeyEventArgs keyData)
        {
            // Tab saves and closes like OK, and marking the event cancelled stops further handling
            // of the key. Other keys pass through this override untouched.
            if (keyData.Key == Keys.Tab)
            {
                buttonOK_Click(null, null);
                keyData.Cancel = true;
                return;
            }
        }
    }
}
