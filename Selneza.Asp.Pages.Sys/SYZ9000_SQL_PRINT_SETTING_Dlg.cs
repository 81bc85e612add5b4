/*
 * A print-settings dialog built over an SYZ9000_SQL_Dlg parent. StartInitControl applies the
 * dialog style and disables the line count and line height fields. StartInitData attaches the
 * close-button and file-picker handlers. The file picker writes only the chosen file name into
 * oFILE_RDS. OnUIKeyDown turns Tab into an OK close and Ctrl+R into a way to unlock the two line
 * fields.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

using Selneza.Asp.Windows.Base;
using Selneza.Asp.Windows.BpControls;
using Selneza.Asp.Windows.Charts;
using Selneza.Asp.Windows.Forms;
using Selneza.Asp.Windows.Print;
using Selneza.Asp.Windows.OneControls;
using Selneza.Asp.Windows.OneControls.OneGrids;
using Selneza.Asp.Pages.Common;

namespace Selneza.Asp.Pages.Sys
{
    //============================================================
    // [class]  SYZ9000_SQL_PRINT_SETTING_Dlg
    //
    // [desc]   User Dialog Box
    //
    //============================================================
    public partial class SYZ9000_SQL_PRINT_SETTING_Dlg : Selneza.Asp.Windows.Forms.PageDialog
    {
        private SYZ9000_SQL_Dlg m_parentForm;

        public SYZ9000_SQL_PRINT_SETTING_Dlg(object parent)
        {
            // A parent of any other type makes this cast throw InvalidCastException, while a null
            // parent is stored as null.
            m_parentForm = (SYZ9000_SQL_Dlg)parent;

            InitializeComponent();
        }

        //------------------------------------------------------------
        // Init Componet Control
        //------------------------------------------------------------
        protected override void StartInitControl()
        {
            try
            {
                this.IsApplyStyle = true;
                this.StyleID = "SYZ9000_SQL_PRINT_SETTING_Dlg";

                // These two fields stay disabled until the Ctrl+R branch in OnUIKeyDown enables
                // them.
                oLISTCOUNT.Enabled = false;
                oLISTHEIGHT.Enabled = false;
            }
            catch (Exception ex)
            {
                // Setup errors are shown through the frame rather than propagated, so the dialog
                // can still open with partial setup.
                IGlobal.IMFrame.ShowError(ex);
            }

        }

        //------------------------------------------------------------
        // Init Control Handler
        //------------------------------------------------------------
        protected override void StartInitData()
        {
            try
            {
                buttonOK.Click += new EventHandler(buttonOK_Click);
                oFILE_RDS.HelpButtonClick += new HelpButtonClickEventHandler(oFILE_RDS_HelpButtonClick);
            }
            catch (Exception ex)
            {
                IGlobal.IMFrame.ShowError(ex);
            }
        }

        //------------------------------------------------------------
        // control event handler
        //------------------------------------------------------------
        private void buttonOK_Click(object sender, EventArgs e)
        {
            buttonOK.Focus();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void oFILE_RDS_HelpButtonClick(object sender, Selneza.Asp.Windows.BpControls.HelpEventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            // ExecuteDir is joined without adding a separator, so with "C:\App\" and language
            // "KOR" the picker starts in "C:\App\Print\KOR\".
            dlg.InitialDirectory = string.Format("{0}Print\\{1}\\", IGlobal.InfoSys.ExecuteDir, IGlobal.GlobalConfig.CApplication.Language);
            dlg.Filter = "ReportDesignerFile (*.rdf)|*.rdf";
            dlg.FilterIndex = 1;
            dlg.RestoreDirectory = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string fileName = dlg.FileName;
                // The directory is dropped: "C:\App\Print\KOR\a.rdf" becomes "a.rdf". With no
                // backslash, LastIndexOf gives -1 and Substring(0) keeps the whole string.
                oFILE_RDS.AControl.Text = fileName.Substring(fileName.LastIndexOf("\\") + 1);
            }
            
        }

        //------------------------------------------------------------
        // Form Event Receive
        //------------------------------------------------------------
        protected override void OnUIKeyDown(Selneza.Asp.Windows.Base.Events.UIKeyEventArgs keyData)
        {
            // Filter Tab key (because use buttonOK Click event)
            if (keyData.Key == Keys.Tab)
            {
                // Tab closes the dialog with an OK result, and Cancel stops the normal focus move.
                this.buttonOK_Click(null, null);
                keyData.Cancel = true;
            }

            // Masking with KeyCode strips modifier bits before the letter compare, so Ctrl+Shift+R
            // matches as well as Ctrl+R.
            if ((keyData.Key & Keys.KeyCode) == Keys.R && (keyData.Key & Keys.Control) == Keys.Control)
            {
                oLISTCOUNT.Enabled = true;
                oLISTHEIGHT.Enabled = true;
                keyData.Cancel = true;
            }
            
        }
        
    }

}
