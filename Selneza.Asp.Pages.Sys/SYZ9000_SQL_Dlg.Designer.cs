namespace Selneza.Asp.Pages.Sys
{
    partial class SYZ9000_SQL_Dlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Selneza.Asp.Windows.BpControls.BpButton buttonOK;
        private Selneza.Asp.Windows.BpControls.BpButton buttonCancel;
        private Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem oneGridItem1;
        private Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem oneGridItem2;
        private Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem oneGridItem3;
        private Selneza.BCL.Windows.Controls.Controls.Container.SplitContainerExt splitContainerExt1;
        private Selneza.Asp.Windows.BpControls.L_Text oTitle;
        private Selneza.Asp.Windows.BpControls.L_Text oREMARK_DC;
        private Selneza.Asp.Windows.BpControls.BpButton buttonFirst;
        private Selneza.Asp.Windows.BpControls.L_CurrencyText oSQ;
        private Selneza.Asp.Windows.BpControls.BpButton buttonPrev;
        private Selneza.Asp.Windows.BpControls.BpButton buttonLast;
        private Selneza.Asp.Windows.BpControls.BpButton buttonNext;
        public Selneza.Asp.Windows.OneControls.OneGrids.OneGrid oneGrid1;
        private Selneza.Asp.Windows.BpControls.BpButton buttonPrint_Setting;
        private Selneza.BCL.Windows.Controls.TextBoxExt textQUERY;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOK = new Selneza.Asp.Windows.BpControls.BpButton();
            this.buttonCancel = new Selneza.Asp.Windows.BpControls.BpButton();
            this.oneGrid1 = new Selneza.Asp.Windows.OneControls.OneGrids.OneGrid();
            this.oneGridItem1 = new Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem();
            this.buttonPrint_Setting = new Selneza.Asp.Windows.BpControls.BpButton();
            this.buttonLast = new Selneza.Asp.Windows.BpControls.BpButton();
            this.buttonNext = new Selneza.Asp.Windows.BpControls.BpButton();
            this.oSQ = new Selneza.Asp.Windows.BpControls.L_CurrencyText();
            this.buttonPrev = new Selneza.Asp.Windows.BpControls.BpButton();
            this.buttonFirst = new Selneza.Asp.Windows.BpControls.BpButton();
            this.oneGridItem2 = new Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem();
            this.oTitle = new Selneza.Asp.Windows.BpControls.L_Text();
            this.oneGridItem3 = new Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem();
            this.oREMARK_DC = new Selneza.Asp.Windows.BpControls.L_Text();
            this.splitContainerExt1 = new Selneza.BCL.Windows.Controls.Controls.Container.SplitContainerExt();
            this.textQUERY = new Selneza.BCL.Windows.Controls.TextBoxExt();
            this._MainArea.SuspendLayout();
            this.oneGridItem1.SuspendLayout();
            this.oSQ.AControl.BeginInit();
            this.oneGridItem2.SuspendLayout();
            this.oTitle.AControl.BeginInit();
            this.oneGridItem3.SuspendLayout();
            this.oREMARK_DC.AControl.BeginInit();
            this.splitContainerExt1.Panel1.SuspendLayout();
            this.splitContainerExt1.Panel2.SuspendLayout();
            this.splitContainerExt1.SuspendLayout();
            this.textQUERY.BeginInit();
            this.SuspendLayout();
            // 
            // _MainArea
            // 
            this._MainArea.Controls.Add(this.splitContainerExt1);
            this._MainArea.Size = new System.Drawing.Size(586, 543);
            //
            //oneGrid1
            //
            this.oneGrid1.AutoScroll = true;
            this.oneGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oneGrid1.ItemCollection.AddRange(new Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem[] {
            this.oneGridItem1,
            this.oneGridItem2,
            this.oneGridItem3});
            this.oneGrid1.Location = new System.Drawing.Point(0, 0);
            this.oneGrid1.Name = "oneGrid1";
            this.oneGrid1.Size = new System.Drawing.Size(586, 82);
            this.oneGrid1.TabIndex = 2;
            //
            //oneGridItem1
            //
            this.oneGridItem1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oneGridItem1.BackColor = System.Drawing.Color.FromArgb(238, 241, 245);
            this.oneGridItem1.Controls.Add(this.buttonOK);
            this.oneGridItem1.Controls.Add(this.buttonPrint_Setting);
            this.oneGridItem1.Controls.Add(this.buttonLast);
            this.oneGridItem1.Controls.Add(this.buttonNext);
            this.oneGridItem1.Controls.Add(this.oSQ);
            this.oneGridItem1.Controls.Add(this.buttonPrev);
            this.oneGridItem1.Controls.Add(this.buttonFirst);
            this.oneGridItem1.ItemSizeMode = Selneza.Asp.Windows.OneControls.OneGrids.ItemSizeMode.Custom;
            this.oneGridItem1.Location = new System.Drawing.Point(0, 0);
            this.oneGridItem1.Name = "oneGridItem1";
            this.oneGridItem1.Size = new System.Drawing.Size(576, 22);
            this.oneGridItem1.SizeMode = Selneza.Asp.Windows.OneControls.OneGrids.SizeMode.AutoSizeY;
            this.oneGridItem1.TabIndex = 0;
            //
            //buttonOK
            //
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(473, 0);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 20);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.TabStop = false;
            this.buttonOK.Text = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1061, "확인");
            //
            //buttonPrint_Setting
            //
            this.buttonPrint_Setting.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonPrint_Setting.Location = new System.Drawing.Point(356, 1);
            this.buttonPrint_Setting.Name = "buttonPrint_Setting";
            this.buttonPrint_Setting.Size = new System.Drawing.Size(100, 20);
            this.buttonPrint_Setting.TabIndex = 5;
            this.buttonPrint_Setting.TabStop = false;
            this.buttonPrint_Setting.Text = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1079, "인쇄설정");
            //
            //buttonLast
            //
            this.buttonLast.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonLast.Location = new System.Drawing.Point(133, 1);
            this.buttonLast.Name = "buttonLast";
            this.buttonLast.Size = new System.Drawing.Size(29, 20);
            this.buttonLast.TabIndex = 4;
            this.buttonLast.TabStop = false;
            this.buttonLast.Text = ">|";
            //
            //buttonNext
            //
            this.buttonNext.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonNext.Location = new System.Drawing.Point(102, 1);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(29, 20);
            this.buttonNext.TabIndex = 3;
            this.buttonNext.TabStop = false;
            this.buttonNext.Text = ">";
            //
            //oSQ
            //
            this.oSQ.AControl.AllowZeroInput = false;
            this.oSQ.AControl.BackColor = System.Drawing.Color.FromArgb(227, 242, 249);
            this.oSQ.AControl.BorderColor = System.Drawing.Color.FromArgb(138, 170, 206);
            this.oSQ.AControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oSQ.AControl.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.oSQ.AControl.DisabledColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.oSQ.AControl.Enabled = true;
            this.oSQ.AControl.FocusedSelectAll = true;
            this.oSQ.AControl.IsRaiseDataChangedEvent = false;
            this.oSQ.AControl.Location = new System.Drawing.Point(3, 0);
            this.oSQ.AControl.Mask = null;
            this.oSQ.AControl.Name = "";
            this.oSQ.AControl.NullString = "";
            this.oSQ.AControl.ReadOnly = true;
            this.oSQ.AControl.ReadOnlyColor = System.Drawing.Color.FromArgb(227, 242, 249);
            this.oSQ.AControl.RequireInput = false;
            this.oSQ.AControl.RequireInputColor = System.Drawing.Color.FromArgb(255, 255, 199);
            this.oSQ.AControl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.oSQ.AControl.SelectedAllEnabled = false;
            this.oSQ.AControl.ShowZeroText = false;
            this.oSQ.AControl.Size = new System.Drawing.Size(30, 18);
            this.oSQ.AControl.TabIndex = 1;
            this.oSQ.AControl.TabStop = false;
            this.oSQ.AControl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.oSQ.AControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Center;
            this.oSQ.AControlBackColor = System.Drawing.Color.FromArgb(227, 242, 249);
            this.oSQ.AControlBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oSQ.AControlEnabled = true;
            this.oSQ.AControlReadOnly = true;
            this.oSQ.AControlShowZeroText = false;
            this.oSQ.AControlSize = new System.Drawing.Size(30, 18);
            this.oSQ.AControlText = "";
            this.oSQ.AControlTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.oSQ.AControlZeroInput = false;
            this.oSQ.AllowEmptyString = true;
            this.oSQ.AllowMultiSelect = false;
            this.oSQ.AllowPreLoading = true;
            this.oSQ.AllowShowDetailSearch = false;
            this.oSQ.BindingColumnName = new string[] {
        "SQ"};
            this.oSQ.CanShowMultiLangDialog = false;
            this.oSQ.Code1 = null;
            this.oSQ.Code2 = null;
            this.oSQ.Code3 = null;
            this.oSQ.CompanyCode = null;
            this.oSQ.CurrencyDecimalDigit = 0;
            this.oSQ.CurrencyNumberDigit = 27;
            this.oSQ.HelpID = ((Selneza.Asp.Windows.BpControls.CODEHELP_DEF)((((Selneza.Asp.Windows.BpControls.CODEHELP_DEF.MDC001 | Selneza.Asp.Windows.BpControls.CODEHELP_DEF.MDC002) 
            | Selneza.Asp.Windows.BpControls.CODEHELP_DEF.MDC003) 
            | Selneza.Asp.Windows.BpControls.CODEHELP_DEF.MDC004)));
            this.oSQ.IsNotClear = false;
            this.oSQ.IsRequireControl = false;
            this.oSQ.LabelBackColor = System.Drawing.Color.FromArgb(238, 241, 245);
            this.oSQ.LabelForeColor = System.Drawing.SystemColors.ControlText;
            this.oSQ.LabelSize = new System.Drawing.Size(0, 18);
            this.oSQ.LabelText = "";
            this.oSQ.LabeTextBold = false;
            this.oSQ.Location = new System.Drawing.Point(64, 1);
            this.oSQ.MaskFormat = null;
            this.oSQ.MaxLength = 32767;
            this.oSQ.MultiLanguage = false;
            this.oSQ.Name = "oSQ";
            this.oSQ.NegativeColor = System.Drawing.Color.Red;
            this.oSQ.NegativeSign = "-";
            this.oSQ.NullString = "";
            this.oSQ.OPType = Selneza.Asp.Windows.BpControls.CustomHelpDlgOperation.And;
            this.oSQ.SearchKeyword = null;
            this.oSQ.Size = new System.Drawing.Size(36, 18);
            this.oSQ.TabIndex = 2;
            this.oSQ.Text = "l_CurrencyText1";
            this.oSQ.WhereClause = null;
            //
            //buttonPrev
            //
            this.buttonPrev.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonPrev.Location = new System.Drawing.Point(33, 1);
            this.buttonPrev.Name = "buttonPrev";
            this.buttonPrev.Size = new System.Drawing.Size(29, 20);
            this.buttonPrev.TabIndex = 1;
            this.buttonPrev.TabStop = false;
            this.buttonPrev.Text = "<";
            //
            //buttonFirst
            //
            this.buttonFirst.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonFirst.Location = new System.Drawing.Point(2, 1);
            this.buttonFirst.Name = "buttonFirst";
            this.buttonFirst.Size = new System.Drawing.Size(29, 20);
            this.buttonFirst.TabIndex = 0;
            this.buttonFirst.TabStop = false;
            this.buttonFirst.Text = "|<";
            //
            //oneGridItem2
            //
            this.oneGridItem2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oneGridItem2.BackColor = System.Drawing.Color.FromArgb(238, 241, 245);
            this.oneGridItem2.Controls.Add(this.buttonCancel);
            this.oneGridItem2.Controls.Add(this.oTitle);
            this.oneGridItem2.ItemSizeMode = Selneza.Asp.Windows.OneControls.OneGrids.ItemSizeMode.Custom;
            this.oneGridItem2.Location = new System.Drawing.Point(0, 22);
            this.oneGridItem2.Name = "oneGridItem2";
            this.oneGridItem2.Size = new System.Drawing.Size(576, 22);
            this.oneGridItem2.SizeMode = Selneza.Asp.Windows.OneControls.OneGrids.SizeMode.AutoSizeY;
            this.oneGridItem2.TabIndex = 1;
            //
            //buttonCancel
            //
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(473, 0);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 20);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.TabStop = false;
            this.buttonCancel.Text = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1062, "취소");
            //
            //oTitle
            //
            this.oTitle.AControl.AutoSkip = true;
            this.oTitle.AControl.BackColor = System.Drawing.Color.FromArgb(255, 255, 199);
            this.oTitle.AControl.BorderColor = System.Drawing.Color.FromArgb(138, 170, 206);
            this.oTitle.AControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oTitle.AControl.DisabledColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.oTitle.AControl.Enabled = true;
            this.oTitle.AControl.FocusedSelectAll = true;
            this.oTitle.AControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.BelieveCodeBase;
            this.oTitle.AControl.IsRaiseDataChangedEvent = false;
            this.oTitle.AControl.Location = new System.Drawing.Point(63, 0);
            this.oTitle.AControl.MaxLength = 30;
            this.oTitle.AControl.Name = "";
            this.oTitle.AControl.ReadOnlyColor = System.Drawing.Color.FromArgb(227, 242, 249);
            this.oTitle.AControl.RequireInput = true;
            this.oTitle.AControl.RequireInputColor = System.Drawing.Color.FromArgb(255, 255, 199);
            this.oTitle.AControl.SelectedAllEnabled = false;
            this.oTitle.AControl.Size = new System.Drawing.Size(390, 18);
            this.oTitle.AControl.TabIndex = 1;
            this.oTitle.AControl.Text_NM = "";
            this.oTitle.AControl.Text_NMK = "";
            this.oTitle.AControl.ValidCharacter = null;
            this.oTitle.AControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Center;
            this.oTitle.AControlAutoSkip = true;
            this.oTitle.AControlBackColor = System.Drawing.Color.FromArgb(255, 255, 199);
            this.oTitle.AControlBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oTitle.AControlEnabled = true;
            this.oTitle.AControlMaxLength = 30;
            this.oTitle.AControlReadOnly = false;
            this.oTitle.AControlSelectedAllEnabled = false;
            this.oTitle.AControlSize = new System.Drawing.Size(390, 18);
            this.oTitle.AControlText = "";
            this.oTitle.AControlTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.oTitle.AControlValidCharacter = null;
            this.oTitle.AllowEmptyString = true;
            this.oTitle.AllowMultiSelect = false;
            this.oTitle.AllowPreLoading = true;
            this.oTitle.AllowShowDetailSearch = false;
            this.oTitle.BindingColumnName = new string[] {
        "TITLE_NM"};
            this.oTitle.CanShowMultiLangDialog = true;
            this.oTitle.Code1 = null;
            this.oTitle.Code2 = null;
            this.oTitle.Code3 = null;
            this.oTitle.CompanyCode = null;
            this.oTitle.EnableShowHelpDialog = true;
            this.oTitle.HelpID = ((Selneza.Asp.Windows.BpControls.CODEHELP_DEF)((((Selneza.Asp.Windows.BpControls.CODEHELP_DEF.MDC001 | Selneza.Asp.Windows.BpControls.CODEHELP_DEF.MDC002) 
            | Selneza.Asp.Windows.BpControls.CODEHELP_DEF.MDC003) 
            | Selneza.Asp.Windows.BpControls.CODEHELP_DEF.MDC004)));
            this.oTitle.IsNotClear = false;
            this.oTitle.IsRequireControl = true;
            this.oTitle.LabelBackColor = System.Drawing.Color.FromArgb(238, 241, 245);
            this.oTitle.LabelForeColor = System.Drawing.SystemColors.ControlText;
            this.oTitle.LabelSize = new System.Drawing.Size(60, 18);
            this.oTitle.LabelText = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1000, "제목");
            this.oTitle.LabelTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.oTitle.LabeTextBold = false;
            this.oTitle.Location = new System.Drawing.Point(3, 2);
            this.oTitle.MultiLanguage = true;
            this.oTitle.Name = "oTitle";
            this.oTitle.OPType = Selneza.Asp.Windows.BpControls.CustomHelpDlgOperation.And;
            this.oTitle.RequiredInput = true;
            this.oTitle.SearchKeyword = null;
            this.oTitle.Size = new System.Drawing.Size(462, 18);
            this.oTitle.TabIndex = 0;
            this.oTitle.Text = "l_Text1";
            this.oTitle.WhereClause = null;
            //
            //oneGridItem3
            //
            this.oneGridItem3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oneGridItem3.BackColor = System.Drawing.Color.FromArgb(238, 241, 245);
            this.oneGridItem3.Controls.Add(this.oREMARK_DC);
            this.oneGridItem3.ItemSizeMode = Selneza.Asp.Windows.OneControls.OneGrids.ItemSizeMode.Custom;
            this.oneGridItem3.Location = new System.Drawing.Point(0, 44);
            this.oneGridItem3.Name = "oneGridItem3";
            this.oneGridItem3.Size = new System.Drawing.Size(576, 22);
            this.oneGridItem3.SizeMode = Selneza.Asp.Windows.OneControls.OneGrids.SizeMode.AutoSizeY;
            this.oneGridItem3.TabIndex = 2;
            //
            //oREMARK_DC
            //
            this.oREMARK_DC.AControl.AutoSkip = true;
            this.oREMARK_DC.AControl.BackColor = System.Drawing.SystemColors.Window;
            this.oREMARK_DC.AControl.BorderColor = System.Drawing.Color.FromArgb(138, 170, 206);
            this.oREMARK_DC.AControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oREMARK_DC.AControl.DisabledColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.oREMARK_DC.AControl.Enabled = true;
            this.oREMARK_DC.AControl.FocusedSelectAll = true;
            this.oREMARK_DC.AControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.BelieveCodeBase;
            this.oREMARK_DC.AControl.IsRaiseDataChangedEvent = false;
            this.oREMARK_DC.AControl.Location = new System.Drawing.Point(63, 0);
            this.oREMARK_DC.AControl.MaxLength = 30;
            this.oREMARK_DC.AControl.Name = "";
            this.oREMARK_DC.AControl.ReadOnlyColor = System.Drawing.Color.FromArgb(227, 242, 249);
            this.oREMARK_DC.AControl.RequireInput = false;
            this.oREMARK_DC.AControl.RequireInputColor = System.Drawing.Color.FromArgb(255, 255, 199);
            this.oREMARK_DC.AControl.SelectedAllEnabled = false;
            this.oREMARK_DC.AControl.Size = new System.Drawing.Size(390, 18);
            this.oREMARK_DC.AControl.TabIndex = 1;
            this.oREMARK_DC.AControl.Text_NM = "";
            this.oREMARK_DC.AControl.Text_NMK = "";
            this.oREMARK_DC.AControl.ValidCharacter = null;
            this.oREMARK_DC.AControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Center;
            this.oREMARK_DC.AControlAutoSkip = true;
            this.oREMARK_DC.AControlBackColor = System.Drawing.SystemColors.Window;
            this.oREMARK_DC.AControlBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oREMARK_DC.AControlEnabled = true;
            this.oREMARK_DC.AControlMaxLength = 30;
            this.oREMARK_DC.AControlReadOnly = false;
            this.oREMARK_DC.AControlSelectedAllEnabled = false;
            this.oREMARK_DC.AControlSize = new System.Drawing.Size(390, 18);
            this.oREMARK_DC.AControlText = "";
            this.oREMARK_DC.AControlTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.oREMARK_DC.AControlValidCharacter = null;
            this.oREMARK_DC.AllowEmptyString = true;
            this.oREMARK_DC.AllowMultiSelect = false;
            this.oREMARK_DC.AllowPreLoading = true;
            this.oREMARK_DC.AllowShowDetailSearch = false;
            this.oREMARK_DC.BindingColumnName = new string[] {
        "REMARK_DC"};
            this.oREMARK_DC.CanShowMultiLangDialog = false;
            this.oREMARK_DC.Code1 = null;
            this.oREMARK_DC.Code2 = null;
            this.oREMARK_DC.Code3 = null;
            this.oREMARK_DC.CompanyCode = null;
            this.oREMARK_DC.EnableShowHelpDialog = true;
            this.oREMARK_DC.HelpID = ((Selneza.Asp.Windows.BpControls.CODEHELP_DEF)((((Selneza.Asp.Windows.BpControls.CODEHELP_DEF.MDC001 | Selneza.Asp.Windows.BpControls.CODEHELP_DEF.MDC002) 
            | Selneza.Asp.Windows.BpControls.CODEHELP_DEF.MDC003) 
            | Selneza.Asp.Windows.BpControls.CODEHELP_DEF.MDC004)));
            this.oREMARK_DC.IsNotClear = false;
            this.oREMARK_DC.IsRequireControl = false;
            this.oREMARK_DC.LabelBackColor = System.Drawing.Color.FromArgb(238, 241, 245);
            this.oREMARK_DC.LabelForeColor = System.Drawing.SystemColors.ControlText;
            this.oREMARK_DC.LabelSize = new System.Drawing.Size(60, 18);
            this.oREMARK_DC.LabelText = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1001, "비고");
            this.oREMARK_DC.LabelTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.oREMARK_DC.LabeTextBold = false;
            this.oREMARK_DC.Location = new System.Drawing.Point(3, 2);
            this.oREMARK_DC.MultiLanguage = false;
            this.oREMARK_DC.Name = "oREMARK_DC";
            this.oREMARK_DC.OPType = Selneza.Asp.Windows.BpControls.CustomHelpDlgOperation.And;
            this.oREMARK_DC.SearchKeyword = null;
            this.oREMARK_DC.Size = new System.Drawing.Size(462, 18);
            this.oREMARK_DC.TabIndex = 1;
            this.oREMARK_DC.Text = "l_Text1";
            this.oREMARK_DC.WhereClause = null;
            //
            //splitContainerExt1
            //
            this.splitContainerExt1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerExt1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerExt1.IsSplitterFixed = true;
            this.splitContainerExt1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerExt1.Name = "splitContainerExt1";
            this.splitContainerExt1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            //
            //splitContainerExt1.Panel1
            //
            this.splitContainerExt1.Panel1.Controls.Add(this.oneGrid1);
            //
            //splitContainerExt1.Panel2
            //
            this.splitContainerExt1.Panel2.Controls.Add(this.textQUERY);
            this.splitContainerExt1.Size = new System.Drawing.Size(586, 543);
            this.splitContainerExt1.SplitterDistance = 82;
            this.splitContainerExt1.TabIndex = 0;
            this.splitContainerExt1.TabStop = false;

            //
            //textQUERY
            //
            this.textQUERY.AcceptsReturn = true;
            this.textQUERY.AcceptsTab = true;
            this.textQUERY.AutoSkip = true;
            this.textQUERY.BackColor = System.Drawing.SystemColors.Window;
            this.textQUERY.BorderColor = System.Drawing.Color.FromArgb(138, 170, 206);
            this.textQUERY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textQUERY.DisabledColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.textQUERY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textQUERY.FocusedSelectAll = false;
            this.textQUERY.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.BelieveCodeBase;
            this.textQUERY.IsRaiseDataChangedEvent = false;
            this.textQUERY.Location = new System.Drawing.Point(0, 0);
            this.textQUERY.Multiline = true;
            this.textQUERY.Name = "textQUERY";
            this.textQUERY.ReadOnlyColor = System.Drawing.Color.FromArgb(227, 242, 249);
            this.textQUERY.RequireInput = false;
            this.textQUERY.RequireInputColor = System.Drawing.Color.FromArgb(255, 255, 199);
            this.textQUERY.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textQUERY.SelectedAllEnabled = false;
            this.textQUERY.Size = new System.Drawing.Size(586, 457);
            this.textQUERY.TabIndex = 4;
            this.textQUERY.Text_NM = "";
            this.textQUERY.Text_NMK = "";
            this.textQUERY.ValidCharacter = null;
            this.textQUERY.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Center;
            this.textQUERY.WordWrap = false;
            // 
            // SYZ9000_SQL_Dlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(600, 600);
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.MinimumSize = new System.Drawing.Size(600, 600);
            this.Name = "SYZ9000_SQL_Dlg";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.TitleText = "SQL";
            this._MainArea.ResumeLayout(false);
            this.oneGridItem1.ResumeLayout(false);
            this.oSQ.AControl.EndInit();
            this.oneGridItem2.ResumeLayout(false);
            this.oTitle.AControl.EndInit();
            this.oneGridItem3.ResumeLayout(false);
            this.oREMARK_DC.AControl.EndInit();
            this.splitContainerExt1.Panel1.ResumeLayout(false);
            this.splitContainerExt1.Panel2.ResumeLayout(false);
            this.splitContainerExt1.ResumeLayout(false);
            this.textQUERY.EndInit();
            this.ResumeLayout(false);
        }

        #endregion


    }
}
