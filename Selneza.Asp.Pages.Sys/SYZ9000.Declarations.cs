/*
 * Declares this page's nested enums and structs and lays out its controls, then defines a password
 * dialog. In the layout, _flexMain sits on the left, beside a stack of the oneCondition grid over
 * chartF1 and _flexH, with _flexD at the bottom. Five localized title-bar buttons are added, one
 * of them hidden. The dialog checks the typed text against the SYSTEM password for the current
 * company and closes with OK only when the check passes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Selneza.Asp.Pages.Common;
using Selneza.Asp.Windows.Base;

using Selneza.BCL.Windows.Controls;
using Selneza.BCL.Windows.Controls.Controls.Container;

using Selneza.Asp.Windows.Charts.ChartFX2;
using Selneza.Asp.Windows.Forms;
using Selneza.Asp.Windows.BpControls;
using Selneza.Asp.Windows.OneControls.FlexGrids;
using Selneza.Asp.Windows.OneControls.OneGrids;

using Selneza.Asp.Windows.OneControls;
using ModuleInfoManagerCom;
using System.Collections.Generic;
using Selneza.BCL.Util;
using Selneza.Asp.Windows.AutoPrint;
using Selneza.Asp.Windows.Print;
using C1.Win.C1FlexGrid;
using Selneza.Asp.Pages;
using Selneza.Asp.Windows.Base.TitleBar;
using Selneza.Asp.Pages.Common.BPM;

namespace Selneza.Asp.Pages.Sys
{
    public partial class SYZ9000: PageBase
    {
        #region 화면 상수 선언
        public enum IsSaveType
        {
            YES_SAVE = 0
            , NOT_SAVE
            , NOT_ACCEPT
        }

        #region enum_ControlType
        public enum enum_ControlType
        {
              L_Base = 0
            , L_Text
            , L_Combo
            , L_Mask
            , L_Date
            , L_Text_Button
            , L_Text_Button_Text
            , L_CurrencyText
        }
        #endregion

        #region enum_ItemType
        /// <summary>
        /// Values are implicit except where set. The code items run 0 (NONE) to 45 (LAS_MANA_CD),
        /// the flag items 71 (TR_FG) to 80 (SUB_TP), and STRING, NUMERIC and QUERY are 98 to 100.
        /// Inserting a member shifts every implicit value after it up to the next fixed one.
        /// </summary>
        public enum enum_ItemType
        {
              NONE = 0
            , DIV_CD
            , DEPT_CD
            , EMP_CD
            , TR_CD
            , SHIP_CD
            , ITEM_CD
            , ITEMGRP_CD
            , BASELOC_CD_0
            , LOC_CD_0
            , LOC_CD_0_TR_CD
            , TR_CD_BASELOC_CD_0
            , BASELOC_CD_1
            , LOC_CD_1
            , BASELOC_CD_2
            , LOC_CD_2
            , LOC_CD_2_TR_CD
            , TR_CD_BASELOC_CD_2
            , MGM_CD_LS
            , MGM_CD_LP
            , PJT_CD
            , EXCH_CD
            , LOT_NB_INV
            , LOT_NB_LMLOT
            , YEAR
            , MONTH
            , YM
            , DT
            , DT_S
            , DT_T
            , DT_E
            , CTRL_CD
            , CTRL_CD_
            , ACCT_CD
            , VACTD_CD
            , VACTD_CD_
            , MGM_CD_
            , PLN_CD
            , PLNS_CD
            , CHASU
            , CITEM_CD
            , SO_NB
            , SO_SQ
            , LAS_ASBAD_CD
            , LAS_SYMP_CD
            , LAS_MANA_CD
            , TR_FG = 71
            , VAT_FG
            , ACCT_FG
            , ODR_FG
            , SUNGIN_FG
            , USE_YN
            , EXPIRE_YN
            , DOC_FG
            , QC_FG
            , SUB_TP
            , STRING = 98
            , NUMERIC
            , QUERY
        }
        #endregion

        #region struct_CROSSTAB_Col_Info
        public struct struct_CROSSTAB_Col_Info
        {
            public int iCol;
            public int iOriginCol;
            public bool bIsCommon;
            public string strFieldName;
            public string strTitle_0;
            public string strTitle_1;
        }
        #endregion

        #region struct_Condition_Item : 조회항목 구조체
        /// <summary>
        /// Being a struct, a new instance starts with ItemType NONE, ctrlType L_Base, false flags,
        /// zero numbers and null strings and RelationParent, so any reader must handle those
        /// defaults.
        /// </summary>
        public struct struct_Condition_Item
        {
            public int iItem;
            public enum_ItemType ItemType;
            public string strTitle;
            public int iCodeLength;
            public bool bHelp;
            public bool bEssence;
            public string strName;
            public string strMask;
            public string strQuery;
            public enum_ControlType ctrlType;
            public CODEHELP_DEF helpID;
            public string strCode2;
            public string strWhereClause;
            public string strFlagName;
            public enum_ItemType[] RelationParent;
        }
        #endregion
        #endregion

        #region InitializeComponent()
        /// <summary>
        /// Layout and BeginInit are suspended first and resumed in matching order at the end, so
        /// nested controls are sized only once. splitContainer2 and splitContainer3 fix Panel1 and
        /// lock the splitter. When the window resizes, the 100-pixel condition area and the
        /// 228-pixel chart area keep their height and only the bottom panels grow.
        /// </summary>
        private void InitializeComponent()
        {
            this.oneCondition = new OneGrid();
            this.splitContainer1 = new SplitContainerExt();
            this._flexMain = new FlexGrid();
            this.splitContainer2 = new SplitContainerExt();
            this.splitContainer3 = new SplitContainerExt();
            this.chartF1 = new ChartF();
            this._flexH = new FlexGrid();
            this._flexD = new FlexGrid();
            this.buttonOpen_SQL_Dlg = new Selneza.Asp.Windows.Base.TitleBar.ButtonVS();
            this.buttonINIT_DEFULT_RDF = new Selneza.Asp.Windows.Base.TitleBar.ButtonVS();
            this.buttonCOPY = new Selneza.Asp.Windows.Base.TitleBar.ButtonVS();
            this.buttonEXEC_PROCEDURE = new Selneza.Asp.Windows.Base.TitleBar.ButtonVS();
            this.buttonCOPY_TO_MENU = new Selneza.Asp.Windows.Base.TitleBar.ButtonVS();
            this._MainArea.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._flexMain)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartF1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._flexH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._flexD)).BeginInit();
            this.SuspendLayout();
            this._MainArea.Controls.Add(this.splitContainer1);

            this.oneCondition.AutoScroll = true;
            this.oneCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oneCondition.Location = new System.Drawing.Point(0, 0);
            this.oneCondition.Name = "oneCondition";
            this.oneCondition.Size = new System.Drawing.Size(586, 100);
            this.oneCondition.TabIndex = 0;

            this.splitContainer1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this._flexMain);
            this.splitContainer1.Panel1MinSize = 0;
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2MinSize = 0;
            this.splitContainer1.Size = new System.Drawing.Size(790, 565);
            this.splitContainer1.SplitterDistance = 200;
            this.splitContainer1.TabIndex = 1;
            this.splitContainer1.TabStop = false;

            this._flexMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this._flexMain.EnableShowScroll = true;
            this._flexMain.Location = new System.Drawing.Point(0, 0);
            this._flexMain.Name = "_flexMain";
            this._flexMain.Size = new System.Drawing.Size(200, 565);
            this._flexMain.TabIndex = 2;
            this._flexMain.Text = "flexGrid1";

            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.oneCondition);
            this.splitContainer2.Panel1MinSize = 0;
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Panel2MinSize = 0;
            this.splitContainer2.Size = new System.Drawing.Size(586, 565);
            this.splitContainer2.SplitterDistance = 100;
            this.splitContainer2.TabIndex = 0;
            this.splitContainer2.TabStop = false;

            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer3.Panel1.Controls.Add(this.chartF1);
            this.splitContainer3.Panel1.Controls.Add(this._flexH);
            this.splitContainer3.Panel1MinSize = 0;
            this.splitContainer3.Panel2.Controls.Add(this._flexD);
            this.splitContainer3.Panel2MinSize = 0;
            this.splitContainer3.Size = new System.Drawing.Size(586, 461);
            this.splitContainer3.SplitterDistance = 228;
            this.splitContainer3.TabIndex = 1;
            this.splitContainer3.TabStop = false;

            this.chartF1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartF1.EnabledUserStyle = true;
            this.chartF1.Gallery = ChartFX.WinForms.Gallery.Bar;
            this.chartF1.Location = new System.Drawing.Point(0, 0);
            this.chartF1.Name = "chartF1";
            this.chartF1.Size = new System.Drawing.Size(586, 228);
            this.chartF1.StyleID = "";
            this.chartF1.TabStop = false;
            this.chartF1.UniqueID = "";

            this._flexH.Dock = System.Windows.Forms.DockStyle.Fill;
            this._flexH.EnableShowScroll = true;
            this._flexH.Location = new System.Drawing.Point(0, 0);
            this._flexH.Name = "_flexH";
            this._flexH.Size = new System.Drawing.Size(586, 228);
            this._flexH.TabIndex = 0;
            this._flexH.Text = "flexGrid1";

            this._flexD.Dock = System.Windows.Forms.DockStyle.Fill;
            this._flexD.EnableShowScroll = true;
            this._flexD.Location = new System.Drawing.Point(0, 0);
            this._flexD.Name = "_flexD";
            this._flexD.Size = new System.Drawing.Size(586, 229);
            this._flexD.TabIndex = 0;
            this._flexD.Text = "flexGrid1";

            this.buttonOpen_SQL_Dlg.EnabledPullDownAutoChecked = true;
            this.buttonOpen_SQL_Dlg.EnabledPullDownChecked = false;
            this.buttonOpen_SQL_Dlg.EnabledPullDownMultiChecked = false;
            this.buttonOpen_SQL_Dlg.Name = "buttonOpen_SQL_Dlg";
            this.buttonOpen_SQL_Dlg.Text = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1059, "SQL창");

            this.buttonINIT_DEFULT_RDF.EnabledPullDownAutoChecked = true;
            this.buttonINIT_DEFULT_RDF.EnabledPullDownChecked = false;
            this.buttonINIT_DEFULT_RDF.EnabledPullDownMultiChecked = false;
            this.buttonINIT_DEFULT_RDF.Name = "buttonINIT_DEFULT_RDF";
            this.buttonINIT_DEFULT_RDF.Text = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1075, "기본양식초기화");

            this.buttonCOPY.EnabledPullDownAutoChecked = true;
            this.buttonCOPY.EnabledPullDownChecked = false;
            this.buttonCOPY.EnabledPullDownMultiChecked = false;
            this.buttonCOPY.Name = "buttonCOPY";
            this.buttonCOPY.Text = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1076, "해당모듈로복사하기");
            this.buttonCOPY.Visible = false;

            this.buttonEXEC_PROCEDURE.EnabledPullDownAutoChecked = true;
            this.buttonEXEC_PROCEDURE.EnabledPullDownChecked = false;
            this.buttonEXEC_PROCEDURE.EnabledPullDownMultiChecked = false;
            this.buttonEXEC_PROCEDURE.Name = "buttonEXEC_PROCEDURE";
            this.buttonEXEC_PROCEDURE.Text = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1082, "일괄작업[F11]");

            this.buttonCOPY_TO_MENU.EnabledPullDownAutoChecked = true;
            this.buttonCOPY_TO_MENU.EnabledPullDownChecked = false;
            this.buttonCOPY_TO_MENU.EnabledPullDownMultiChecked = false;
            this.buttonCOPY_TO_MENU.Name = "buttonCOPY_TO_MENU";
            this.buttonCOPY_TO_MENU.Text = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1086, "메뉴생성하기");

            this.CustomButtonItems.AddRange(new Selneza.Asp.Windows.Base.TitleBar.ButtonVS[] {
                this.buttonCOPY_TO_MENU,
                this.buttonCOPY,
                this.buttonEXEC_PROCEDURE,
                this.buttonOpen_SQL_Dlg,
                this.buttonINIT_DEFULT_RDF});
            this.Name = "SYZ9000";
            this._MainArea.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._flexMain)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartF1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._flexH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._flexD)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }

    #region # 기준정보 PASSWORD Dialog : SYZ9000_PASSWORD_Dlg
    public class SYZ9000_PASSWORD_Dlg : Selneza.Asp.Windows.Forms.PageDialog
    {
        #region Constructor
        /// <summary>
        /// The password settings are applied after InitializeComponent because the text control
        /// only exists from then on. With UseSystemPasswordChar true, WinForms masks with the
        /// system character rather than '*'.
        /// </summary>
        public SYZ9000_PASSWORD_Dlg()
        {
            InitializeComponent();
            l_TextPassword.AControl.PasswordChar = '*';
            l_TextPassword.AControl.UseSystemPasswordChar = true;
        }
        #endregion

        private System.ComponentModel.IContainer components;

        public Selneza.Asp.Windows.BpControls.L_Text l_TextPassword;
        private Selneza.Asp.Windows.BpControls.BpButton buttonOK;
        private Selneza.Asp.Windows.BpControls.BpButton buttonCancel;

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Controls Initialization
        #region InitializeComponent()
        /// <summary>
        /// buttonOK has DialogResult None, so clicking it never closes the dialog by itself;
        /// buttonOK_Click decides after the password check. buttonCancel has DialogResult Cancel.
        /// </summary>
        private void InitializeComponent()
        {

            this.buttonOK = new Selneza.Asp.Windows.BpControls.BpButton();
            this.buttonCancel = new Selneza.Asp.Windows.BpControls.BpButton();
            this.l_TextPassword = new Selneza.Asp.Windows.BpControls.L_Text();
            _MainArea.SuspendLayout();
            this.l_TextPassword.AControl.BeginInit();
            this.SuspendLayout();
            this._MainArea.Controls.Add(l_TextPassword);
            this._MainArea.Controls.Add(this.buttonCancel);
            this._MainArea.Controls.Add(this.buttonOK);
            this._MainArea.Size = new System.Drawing.Size(162, 53);


            this.buttonOK.Location = new System.Drawing.Point(2, 27);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 20);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.TabStop = false;
            this.buttonOK.Text = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1061, "확인");
            this.buttonOK.DialogResult = DialogResult.None;


            this.buttonCancel.Location = new System.Drawing.Point(85, 27);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 20);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.TabStop = false;
            this.buttonCancel.Text = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1062, "취소");
            this.buttonCancel.DialogResult = DialogResult.Cancel;


            this.l_TextPassword.AControl.AutoSkip = true;
            this.l_TextPassword.AControl.BackColor = System.Drawing.SystemColors.Window;
            this.l_TextPassword.AControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.l_TextPassword.AControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l_TextPassword.AControl.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.l_TextPassword.AControl.Enabled = true;
            this.l_TextPassword.AControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.NoControl;
            this.l_TextPassword.AControl.IsRaiseDataChangedEvent = false;
            this.l_TextPassword.AControl.Location = new System.Drawing.Point(3, 0);
            this.l_TextPassword.AControl.Name = "";
            this.l_TextPassword.AControl.ReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.l_TextPassword.AControl.RequireInput = false;
            this.l_TextPassword.AControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.l_TextPassword.AControl.SelectedAllEnabled = false;
            this.l_TextPassword.AControl.Size = new System.Drawing.Size(157, 18);
            this.l_TextPassword.AControl.TabIndex = 1;
            this.l_TextPassword.AControl.ValidCharacter = null;
            this.l_TextPassword.AControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Middle;
            this.l_TextPassword.AControlAutoSkip = true;
            this.l_TextPassword.AControlBackColor = System.Drawing.SystemColors.Window;
            this.l_TextPassword.AControlBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.l_TextPassword.AControlEnabled = true;
            this.l_TextPassword.AControlMaxLength = 32767;
            this.l_TextPassword.AControlReadOnly = false;
            this.l_TextPassword.AControlSelectedAllEnabled = false;
            this.l_TextPassword.AControlSize = new System.Drawing.Size(157, 18);
            this.l_TextPassword.AControlText = "";
            this.l_TextPassword.AControlTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.l_TextPassword.AControlValidCharacter = null;
            this.l_TextPassword.AllowEmptyString = true;
            this.l_TextPassword.AllowMultiSelect = false;
            this.l_TextPassword.AllowPreLoading = true;
            this.l_TextPassword.AllowShowDetailSearch = false;
            this.l_TextPassword.BindingColumnName = null;
            this.l_TextPassword.Code1 = null;
            this.l_TextPassword.Code2 = null;
            this.l_TextPassword.Code3 = null;
            this.l_TextPassword.CompanyCode = null;
            this.l_TextPassword.EnableShowHelpDialog = true;
            this.l_TextPassword.HelpID = ((CODEHELP_DEF)(-1));
            this.l_TextPassword.IsNotClear = false;
            this.l_TextPassword.IsRequireControl = false;
            this.l_TextPassword.LabelBackColor = System.Drawing.Color.White;
            this.l_TextPassword.LabelForeColor = System.Drawing.SystemColors.ControlText;
            this.l_TextPassword.LabelSize = new System.Drawing.Size(0, 18);
            this.l_TextPassword.LabelText = "";
            this.l_TextPassword.LabeTextBold = false;
            this.l_TextPassword.Location = new System.Drawing.Point(0, 0);
            this.l_TextPassword.Name = "l_TextPassword";
            this.l_TextPassword.OPType = Selneza.Asp.Windows.BpControls.CustomHelpDlgOperation.Like;
            this.l_TextPassword.SearchKeyword = null;
            this.l_TextPassword.Size = new System.Drawing.Size(160, 18);
            this.l_TextPassword.TabIndex = 4;
            this.l_TextPassword.Text = "l_Text1";
            this.l_TextPassword.WhereClause = null;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(176, 110);
            this.Name = "SYZ9000_PASSWORD_Dlg";
            this.TitleText = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1063, "SYSTEM 암호");
            _MainArea.ResumeLayout(false);
            this.l_TextPassword.AControl.EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        #endregion

        #region StartInit
        /// <summary>
        /// Any exception while applying the style is shown to the user and not rethrown, so the
        /// dialog still opens.
        /// </summary>
        protected override void StartInitControl()
        {
            try
            {
                base.IsApplyStyle   = true;
                base.StyleID        = "SYZ9000_PASSWORD_Dlg";
            }
            catch (Exception ex)
            {
                IGlobal.IMFrame.ShowError(ex);
            }
        }
        #endregion

        #region AppStart
        /// <summary>
        /// The button click handlers are attached here rather than in InitializeComponent.
        /// </summary>
        protected override void StartInitData()
        {
            try
            {
                //버튼 Event
                buttonOK.Click                  += new EventHandler(buttonOK_Click);
                buttonCancel.Click              += new EventHandler(buttonCancel_Click);
            }
            catch (Exception ex)
            {
                IGlobal.IMFrame.ShowError(ex);
            }
        }
        #endregion

        #region buttonOK_Click : OK button Event
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The typed text is compared for the "SYSTEM" entry under the logged-in company's
            // code. Any result other than NoError counts as a mismatch.
            BizCustom.BizCustomRet Ret =
            BizCustom.EqualP(IGlobal.InfoCompany.CompanyCode,"SYSTEM",l_TextPassword.AControl.Text);
            if (Ret == BizCustom.BizCustomRet.NoError)
            {
                // DialogResult is set before Close so the caller's ShowDialog returns OK.
                DialogResult                = DialogResult.OK;
                this.Close();
            }
            else
            {
                // On a mismatch the dialog stays open with the entered text kept, so the user can
                // retry.
                IGlobal.IMFrame.ShowMsg(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language,"SYZ9000",1060, "'SYSTEM'의 암호와 일치하지 않습니다."));

            }
        }
        #endregion

        #region buttonCancel_Click : 취소 button Event
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult            = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region OnUIKeyDown
        /// <summary>
        /// Tab or Return submits the password through the OK handler, which ignores its null
        /// arguments. Setting Cancel stops the key's own handling, so Tab does not move focus.
        /// </summary>
        protected override void OnUIKeyDown(Selneza.Asp.Windows.Base.Events.UIKeyEventArgs keyData)
        {
            if (keyData.Key == Keys.Tab || keyData.Key == Keys.Return)
            {
                buttonOK_Click(null,null);
                keyData.Cancel = true;
            }
        }
        #endregion
    }
    #endregion
}
