namespace Selneza.Asp.Pages.Sys
{
    partial class SYZ9000_SQL_PRINT_SETTING_Dlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

                private void InitializeComponent()
        {
            this.splitContainer1 = new Selneza.BCL.Windows.Controls.Controls.Container.SplitContainerExt();
            this.oneGrid1 = new Selneza.Asp.Windows.OneControls.OneGrids.OneGrid();
            this.oneGridItem1 = new Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem();
            this.oPRINT_NO = new Selneza.Asp.Windows.BpControls.L_CurrencyText();
            this.oneGridItem2 = new Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem();
            this.l_Base5 = new Selneza.Asp.Windows.BpControls.L_Base();
            this.oORIENT = new Selneza.Asp.Windows.BpControls.L_Combo();
            this.buttonOK = new Selneza.Asp.Windows.BpControls.BpButton();
            this.oFILE_RDS = new Selneza.Asp.Windows.BpControls.L_Text_Button();
            this.oLISTHEIGHT = new Selneza.Asp.Windows.BpControls.L_CurrencyText();
            this.oLISTCOUNT = new Selneza.Asp.Windows.BpControls.L_CurrencyText();
            this.oneGrid2 = new Selneza.Asp.Windows.OneControls.OneGrids.OneGrid();
            this.oneGridItem3 = new Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem();
            this.oneGridItem4 = new Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem();
            this._MainArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.oneGridItem1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oPRINT_NO.AControl)).BeginInit();
            this.oneGridItem2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oORIENT.AControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oFILE_RDS.AControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oLISTHEIGHT.AControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oLISTCOUNT.AControl)).BeginInit();
            this.oneGridItem3.SuspendLayout();
            this.oneGridItem4.SuspendLayout();
            this.SuspendLayout();
            // 
            // _MainArea
            // 
            this._MainArea.Controls.Add(this.splitContainer1);
            this._MainArea.Size = new System.Drawing.Size(234, 158);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.oneGrid1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.buttonOK);
            this.splitContainer1.Size = new System.Drawing.Size(234, 158);
            this.splitContainer1.SplitterDistance = 128;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.TabStop = false;
            // 
            // oneGrid1
            // 
            this.oneGrid1.AutoScroll = true;
            this.oneGrid1.Dock = System.Windows.Forms.DockStyle.Top;
            this.oneGrid1.ItemCollection.AddRange(new Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem[] {
            this.oneGridItem1,
            this.oneGridItem2});
            this.oneGrid1.Location = new System.Drawing.Point(0, 0);
            this.oneGrid1.Name = "oneGrid1";
            this.oneGrid1.Size = new System.Drawing.Size(234, 60);
            this.oneGrid1.TabIndex = 0;
            // 
            // oneGridItem1
            // 
            this.oneGridItem1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oneGridItem1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.oneGridItem1.Controls.Add(this.oPRINT_NO);
            this.oneGridItem1.ItemSizeMode = Selneza.Asp.Windows.OneControls.OneGrids.ItemSizeMode.Logical2;
            this.oneGridItem1.Location = new System.Drawing.Point(0, 0);
            this.oneGridItem1.Name = "oneGridItem1";
            this.oneGridItem1.Size = new System.Drawing.Size(224, 22);
            this.oneGridItem1.SizeMode = Selneza.Asp.Windows.OneControls.OneGrids.SizeMode.Manual;
            this.oneGridItem1.TabIndex = 0;
            // 
            // oPRINT_NO
            // 
            this.oPRINT_NO.AControl.AllowZeroInput = false;
            this.oPRINT_NO.AControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oPRINT_NO.AControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oPRINT_NO.AControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oPRINT_NO.AControl.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.oPRINT_NO.AControl.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oPRINT_NO.AControl.Enabled = true;
            this.oPRINT_NO.AControl.FocusedSelectAll = true;
            this.oPRINT_NO.AControl.IsRaiseDataChangedEvent = false;
            this.oPRINT_NO.AControl.Location = new System.Drawing.Point(63, 0);
            this.oPRINT_NO.AControl.Mask = null;
            this.oPRINT_NO.AControl.Name = "";
            this.oPRINT_NO.AControl.NullString = "";
            this.oPRINT_NO.AControl.ReadOnly = true;
            this.oPRINT_NO.AControl.ReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oPRINT_NO.AControl.RequireInput = false;
            this.oPRINT_NO.AControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oPRINT_NO.AControl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.oPRINT_NO.AControl.SelectedAllEnabled = false;
            this.oPRINT_NO.AControl.ShowZeroText = false;
            this.oPRINT_NO.AControl.Size = new System.Drawing.Size(50, 18);
            this.oPRINT_NO.AControl.TabIndex = 1;
            this.oPRINT_NO.AControl.TabStop = false;
            this.oPRINT_NO.AControl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.oPRINT_NO.AControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Center;
            this.oPRINT_NO.AControlBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oPRINT_NO.AControlBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oPRINT_NO.AControlEnabled = true;
            this.oPRINT_NO.AControlReadOnly = true;
            this.oPRINT_NO.AControlShowZeroText = false;
            this.oPRINT_NO.AControlSize = new System.Drawing.Size(50, 18);
            this.oPRINT_NO.AControlText = "";
            this.oPRINT_NO.AControlTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.oPRINT_NO.AControlZeroInput = false;
            this.oPRINT_NO.AllowEmptyString = true;
            this.oPRINT_NO.AllowMultiSelect = false;
            this.oPRINT_NO.AllowPreLoading = true;
            this.oPRINT_NO.AllowShowDetailSearch = false;
            this.oPRINT_NO.BindingColumnName = new string[] {
        "PRINT_NO"};
            this.oPRINT_NO.CanShowMultiLangDialog = false;
            this.oPRINT_NO.Code1 = null;
            this.oPRINT_NO.Code2 = null;
            this.oPRINT_NO.Code3 = null;
            this.oPRINT_NO.CompanyCode = null;
            this.oPRINT_NO.CurrencyDecimalDigit = 0;
            this.oPRINT_NO.CurrencyNumberDigit = 27;
            this.oPRINT_NO.HelpID = ((Selneza.Asp.Windows.BpControls.CODEHELP_DEF)(-1));
            this.oPRINT_NO.IsNotClear = false;
            this.oPRINT_NO.IsRequireControl = false;
            this.oPRINT_NO.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.oPRINT_NO.LabelForeColor = System.Drawing.SystemColors.ControlText;
            this.oPRINT_NO.LabelSize = new System.Drawing.Size(60, 18);
            this.oPRINT_NO.LabelText = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1064, "양식번호");
            this.oPRINT_NO.LabelTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.oPRINT_NO.LabeTextBold = false;
            this.oPRINT_NO.Location = new System.Drawing.Point(2, 1);
            this.oPRINT_NO.MaskFormat = null;
            this.oPRINT_NO.MaxLength = 32767;
            this.oPRINT_NO.MultiLanguage = false;
            this.oPRINT_NO.Name = "oPRINT_NO";
            this.oPRINT_NO.NegativeColor = System.Drawing.Color.Red;
            this.oPRINT_NO.NegativeSign = "-";
            this.oPRINT_NO.NullString = "";
            this.oPRINT_NO.OPType = Selneza.Asp.Windows.BpControls.CustomHelpDlgOperation.Like;
            this.oPRINT_NO.SearchKeyword = null;
            this.oPRINT_NO.Size = new System.Drawing.Size(202, 18);
            this.oPRINT_NO.TabIndex = 0;
            this.oPRINT_NO.Text = "l_CurrencyText1";
            this.oPRINT_NO.WhereClause = null;
            // 
            // oneGridItem2
            // 
            this.oneGridItem2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oneGridItem2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.oneGridItem2.Controls.Add(this.l_Base5);
            this.oneGridItem2.Controls.Add(this.oORIENT);
            this.oneGridItem2.ItemSizeMode = Selneza.Asp.Windows.OneControls.OneGrids.ItemSizeMode.Logical2;
            this.oneGridItem2.Location = new System.Drawing.Point(0, 22);
            this.oneGridItem2.Name = "oneGridItem2";
            this.oneGridItem2.Size = new System.Drawing.Size(224, 22);
            this.oneGridItem2.SizeMode = Selneza.Asp.Windows.OneControls.OneGrids.SizeMode.Manual;
            this.oneGridItem2.TabIndex = 1;
            // 
            // l_Base5
            // 
            this.l_Base5.AllowEmptyString = true;
            this.l_Base5.AllowMultiSelect = false;
            this.l_Base5.AllowPreLoading = true;
            this.l_Base5.AllowShowDetailSearch = false;
            this.l_Base5.BindingColumnName = null;
            this.l_Base5.CanShowMultiLangDialog = false;
            this.l_Base5.Code1 = null;
            this.l_Base5.Code2 = null;
            this.l_Base5.Code3 = null;
            this.l_Base5.CompanyCode = null;
            this.l_Base5.HelpID = ((Selneza.Asp.Windows.BpControls.CODEHELP_DEF)(-1));
            this.l_Base5.IsNotClear = false;
            this.l_Base5.IsRequireControl = false;
            this.l_Base5.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.l_Base5.LabelForeColor = System.Drawing.SystemColors.ControlText;
            this.l_Base5.LabelSize = new System.Drawing.Size(100, 18);
            this.l_Base5.LabelText = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1065, "(0.세로 1.가로)");
            this.l_Base5.LabeTextBold = false;
            this.l_Base5.Location = new System.Drawing.Point(124, 1);
            this.l_Base5.MultiLanguage = false;
            this.l_Base5.Name = "l_Base5";
            this.l_Base5.OPType = Selneza.Asp.Windows.BpControls.CustomHelpDlgOperation.Like;
            this.l_Base5.SearchKeyword = null;
            this.l_Base5.Size = new System.Drawing.Size(100, 18);
            this.l_Base5.TabIndex = 1;
            this.l_Base5.Text = "l_Base5";
            this.l_Base5.WhereClause = null;
            // 
            // oORIENT
            // 
            this.oORIENT.AControl.DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.oORIENT.AControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.oORIENT.AControl.Enabled = true;
            this.oORIENT.AControl.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oORIENT.AControl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.oORIENT.AControl.Items.AddRange(new object[] {
            Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1066, "세로"),
            Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1067, "가로")});
            this.oORIENT.AControl.Location = new System.Drawing.Point(63, 0);
            this.oORIENT.AControl.Name = "";
            this.oORIENT.AControl.ReadOnlyBpControl = false;
            this.oORIENT.AControl.RequireInput = false;
            this.oORIENT.AControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oORIENT.AControl.SelectTotalInclude = false;
            this.oORIENT.AControl.Size = new System.Drawing.Size(50, 20);
            this.oORIENT.AControl.TabIndex = 1;
            this.oORIENT.AControl.TimerIntervalu = 100;
            this.oORIENT.AControl.TotalInclude = false;
            this.oORIENT.AControlEnabled = true;
            this.oORIENT.AControlMaxCodeLength = ((short)(0));
            this.oORIENT.AControlRequiredInput = false;
            this.oORIENT.AControlSize = new System.Drawing.Size(50, 20);
            this.oORIENT.AllowEmptyString = false;
            this.oORIENT.AllowMultiSelect = false;
            this.oORIENT.AllowPreLoading = true;
            this.oORIENT.AllowShowDetailSearch = false;
            this.oORIENT.BindingColumnName = new string[] {
        "ORIENT"};
            this.oORIENT.CanShowMultiLangDialog = false;
            this.oORIENT.Code1 = null;
            this.oORIENT.Code2 = null;
            this.oORIENT.Code3 = null;
            this.oORIENT.CompanyCode = null;
            this.oORIENT.DisplayMember = "";
            this.oORIENT.DisplayOption = Selneza.Asp.Windows.BpControls.DisplayOptionType.CodeText;
            this.oORIENT.HelpID = ((Selneza.Asp.Windows.BpControls.CODEHELP_DEF)(-1));
            this.oORIENT.IsNotClear = false;
            this.oORIENT.IsRaiseSelectionChanged = false;
            this.oORIENT.IsRequireControl = false;
            this.oORIENT.Items = new string[] {
        Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1066, "세로"),
        Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1067, "가로")};
            this.oORIENT.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.oORIENT.LabelForeColor = System.Drawing.SystemColors.ControlText;
            this.oORIENT.LabelSize = new System.Drawing.Size(60, 18);
            this.oORIENT.LabelText = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1068, "용지방향");
            this.oORIENT.LabelTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.oORIENT.LabeTextBold = false;
            this.oORIENT.Location = new System.Drawing.Point(2, 1);
            this.oORIENT.MultiLanguage = false;
            this.oORIENT.Name = "oORIENT";
            this.oORIENT.OPType = Selneza.Asp.Windows.BpControls.CustomHelpDlgOperation.Like;
            this.oORIENT.SearchKeyword = null;
            this.oORIENT.SelectTotalInclude = false;
            this.oORIENT.Size = new System.Drawing.Size(120, 18);
            this.oORIENT.TabIndex = 0;
            this.oORIENT.Text = "l_Combo2";
            this.oORIENT.TotalInclude = false;
            this.oORIENT.ValueItems = new string[] {
        "1",
        "2"};
            this.oORIENT.ValueMember = "";
            this.oORIENT.WhereClause = null;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(150, 3);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 20);
            this.buttonOK.StyleType = Selneza.BCL.Windows.Controls.Button.StyleType.Close;
            this.buttonOK.TabIndex = 1;
            this.buttonOK.TabStop = false;
            this.buttonOK.Text = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1070, "닫기");
            // 
            // oFILE_RDS
            // 
            this.oFILE_RDS.AControl.AutoSkip = true;
            this.oFILE_RDS.AControl.BackColor = System.Drawing.SystemColors.Window;
            this.oFILE_RDS.AControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oFILE_RDS.AControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oFILE_RDS.AControl.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oFILE_RDS.AControl.Enabled = true;
            this.oFILE_RDS.AControl.FocusedSelectAll = true;
            this.oFILE_RDS.AControl.InputMode = Selneza.BCL.Windows.Controls.InputModeEnum.None;
            this.oFILE_RDS.AControl.IsRaiseDataChangedEvent = false;
            this.oFILE_RDS.AControl.Location = new System.Drawing.Point(63, 0);
            this.oFILE_RDS.AControl.Name = "";
            this.oFILE_RDS.AControl.ReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oFILE_RDS.AControl.RequireInput = false;
            this.oFILE_RDS.AControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oFILE_RDS.AControl.SelectedAllEnabled = false;
            this.oFILE_RDS.AControl.Size = new System.Drawing.Size(128, 18);
            this.oFILE_RDS.AControl.TabIndex = 1;
            this.oFILE_RDS.AControl.Text_NM = "";
            this.oFILE_RDS.AControl.Text_NMK = "";
            this.oFILE_RDS.AControl.ValidCharacter = null;
            this.oFILE_RDS.AControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Center;
            this.oFILE_RDS.AControlAutoSkip = true;
            this.oFILE_RDS.AControlBackColor = System.Drawing.SystemColors.Window;
            this.oFILE_RDS.AControlBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oFILE_RDS.AControlEnabled = true;
            this.oFILE_RDS.AControlMaxLength = 32767;
            this.oFILE_RDS.AControlReadOnly = false;
            this.oFILE_RDS.AControlSelectedAllEnabled = false;
            this.oFILE_RDS.AControlSize = new System.Drawing.Size(128, 18);
            this.oFILE_RDS.AControlText = "";
            this.oFILE_RDS.AControlTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.oFILE_RDS.AControlValidCharacter = null;
            this.oFILE_RDS.AllowEmptyString = true;
            this.oFILE_RDS.AllowMultiSelect = false;
            this.oFILE_RDS.AllowPreLoading = true;
            this.oFILE_RDS.AllowShowDetailSearch = false;
            this.oFILE_RDS.BindingColumnName = new string[] {
        "FILE_RDS"};
            this.oFILE_RDS.CanShowMultiLangDialog = false;
            this.oFILE_RDS.Code1 = null;
            this.oFILE_RDS.Code2 = null;
            this.oFILE_RDS.Code3 = null;
            this.oFILE_RDS.CompanyCode = null;
            this.oFILE_RDS.DisplayOption = default(Selneza.Asp.Windows.BpControls.DisplayOptionType);
            this.oFILE_RDS.EnableShowHelpDialog = true;
            this.oFILE_RDS.HelpID = ((Selneza.Asp.Windows.BpControls.CODEHELP_DEF)(-1));
            this.oFILE_RDS.IsNotClear = false;
            this.oFILE_RDS.IsRequireControl = false;
            this.oFILE_RDS.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.oFILE_RDS.LabelForeColor = System.Drawing.SystemColors.ControlText;
            this.oFILE_RDS.LabelSize = new System.Drawing.Size(60, 18);
            this.oFILE_RDS.LabelText = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1069, "출력양식");
            this.oFILE_RDS.LabelTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.oFILE_RDS.LabeTextBold = false;
            this.oFILE_RDS.Location = new System.Drawing.Point(2, 1);
            this.oFILE_RDS.MultiLanguage = false;
            this.oFILE_RDS.Name = "oFILE_RDS";
            this.oFILE_RDS.OPType = Selneza.Asp.Windows.BpControls.CustomHelpDlgOperation.Like;
            this.oFILE_RDS.SearchKeyword = null;
            this.oFILE_RDS.Size = new System.Drawing.Size(218, 18);
            this.oFILE_RDS.TabIndex = 0;
            this.oFILE_RDS.Text = "l_Text_Button1";
            this.oFILE_RDS.WhereClause = null;
            // 
            // oLISTHEIGHT
            // 
            this.oLISTHEIGHT.AControl.AllowZeroInput = false;
            this.oLISTHEIGHT.AControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oLISTHEIGHT.AControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oLISTHEIGHT.AControl.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.oLISTHEIGHT.AControl.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oLISTHEIGHT.AControl.Enabled = true;
            this.oLISTHEIGHT.AControl.FocusedSelectAll = true;
            this.oLISTHEIGHT.AControl.IsRaiseDataChangedEvent = false;
            this.oLISTHEIGHT.AControl.Location = new System.Drawing.Point(63, 0);
            this.oLISTHEIGHT.AControl.Mask = null;
            this.oLISTHEIGHT.AControl.MaxLength = 4;
            this.oLISTHEIGHT.AControl.Name = "";
            this.oLISTHEIGHT.AControl.NullString = "";
            this.oLISTHEIGHT.AControl.ReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oLISTHEIGHT.AControl.RequireInput = false;
            this.oLISTHEIGHT.AControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oLISTHEIGHT.AControl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.oLISTHEIGHT.AControl.SelectedAllEnabled = false;
            this.oLISTHEIGHT.AControl.ShowZeroText = false;
            this.oLISTHEIGHT.AControl.Size = new System.Drawing.Size(46, 18);
            this.oLISTHEIGHT.AControl.TabIndex = 1;
            this.oLISTHEIGHT.AControl.TabStop = false;
            this.oLISTHEIGHT.AControl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.oLISTHEIGHT.AControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Center;
            this.oLISTHEIGHT.AControlBackColor = System.Drawing.SystemColors.Window;
            this.oLISTHEIGHT.AControlBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oLISTHEIGHT.AControlEnabled = true;
            this.oLISTHEIGHT.AControlReadOnly = false;
            this.oLISTHEIGHT.AControlShowZeroText = false;
            this.oLISTHEIGHT.AControlSize = new System.Drawing.Size(46, 18);
            this.oLISTHEIGHT.AControlText = "";
            this.oLISTHEIGHT.AControlTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.oLISTHEIGHT.AControlZeroInput = false;
            this.oLISTHEIGHT.AllowEmptyString = true;
            this.oLISTHEIGHT.AllowMultiSelect = false;
            this.oLISTHEIGHT.AllowPreLoading = true;
            this.oLISTHEIGHT.AllowShowDetailSearch = false;
            this.oLISTHEIGHT.BindingColumnName = new string[] {
        "LISTHEIGHT"};
            this.oLISTHEIGHT.CanShowMultiLangDialog = false;
            this.oLISTHEIGHT.Code1 = null;
            this.oLISTHEIGHT.Code2 = null;
            this.oLISTHEIGHT.Code3 = null;
            this.oLISTHEIGHT.CompanyCode = null;
            this.oLISTHEIGHT.CurrencyDecimalDigit = 0;
            this.oLISTHEIGHT.CurrencyNumberDigit = 4;
            this.oLISTHEIGHT.HelpID = ((Selneza.Asp.Windows.BpControls.CODEHELP_DEF)(-1));
            this.oLISTHEIGHT.IsNotClear = false;
            this.oLISTHEIGHT.IsRequireControl = false;
            this.oLISTHEIGHT.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.oLISTHEIGHT.LabelForeColor = System.Drawing.SystemColors.ControlText;
            this.oLISTHEIGHT.LabelSize = new System.Drawing.Size(60, 18);
            this.oLISTHEIGHT.LabelText = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1078, "라인높이");
            this.oLISTHEIGHT.LabelTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.oLISTHEIGHT.LabeTextBold = false;
            this.oLISTHEIGHT.Location = new System.Drawing.Point(113, 1);
            this.oLISTHEIGHT.MaskFormat = null;
            this.oLISTHEIGHT.MaxLength = 4;
            this.oLISTHEIGHT.MultiLanguage = false;
            this.oLISTHEIGHT.Name = "oLISTHEIGHT";
            this.oLISTHEIGHT.NegativeColor = System.Drawing.Color.Red;
            this.oLISTHEIGHT.NegativeSign = "-";
            this.oLISTHEIGHT.NullString = "";
            this.oLISTHEIGHT.OPType = Selneza.Asp.Windows.BpControls.CustomHelpDlgOperation.Like;
            this.oLISTHEIGHT.SearchKeyword = null;
            this.oLISTHEIGHT.Size = new System.Drawing.Size(109, 18);
            this.oLISTHEIGHT.TabIndex = 2;
            this.oLISTHEIGHT.Text = "l_CurrencyText1";
            this.oLISTHEIGHT.WhereClause = null;
            // 
            // oLISTCOUNT
            // 
            this.oLISTCOUNT.AControl.AllowZeroInput = false;
            this.oLISTCOUNT.AControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(138)))), ((int)(((byte)(170)))), ((int)(((byte)(206)))));
            this.oLISTCOUNT.AControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oLISTCOUNT.AControl.DecimalValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.oLISTCOUNT.AControl.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.oLISTCOUNT.AControl.Enabled = true;
            this.oLISTCOUNT.AControl.FocusedSelectAll = true;
            this.oLISTCOUNT.AControl.IsRaiseDataChangedEvent = false;
            this.oLISTCOUNT.AControl.Location = new System.Drawing.Point(63, 0);
            this.oLISTCOUNT.AControl.Mask = null;
            this.oLISTCOUNT.AControl.MaxLength = 2;
            this.oLISTCOUNT.AControl.Name = "";
            this.oLISTCOUNT.AControl.NullString = "";
            this.oLISTCOUNT.AControl.ReadOnlyColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(242)))), ((int)(((byte)(249)))));
            this.oLISTCOUNT.AControl.RequireInput = false;
            this.oLISTCOUNT.AControl.RequireInputColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(199)))));
            this.oLISTCOUNT.AControl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.oLISTCOUNT.AControl.SelectedAllEnabled = false;
            this.oLISTCOUNT.AControl.ShowZeroText = false;
            this.oLISTCOUNT.AControl.Size = new System.Drawing.Size(46, 18);
            this.oLISTCOUNT.AControl.TabIndex = 1;
            this.oLISTCOUNT.AControl.TabStop = false;
            this.oLISTCOUNT.AControl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.oLISTCOUNT.AControl.VerticalAlignment = Selneza.BCL.Windows.Controls.VerticalAlignment.Center;
            this.oLISTCOUNT.AControlBackColor = System.Drawing.SystemColors.Window;
            this.oLISTCOUNT.AControlBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.oLISTCOUNT.AControlEnabled = true;
            this.oLISTCOUNT.AControlReadOnly = false;
            this.oLISTCOUNT.AControlShowZeroText = false;
            this.oLISTCOUNT.AControlSize = new System.Drawing.Size(46, 18);
            this.oLISTCOUNT.AControlText = "";
            this.oLISTCOUNT.AControlTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.oLISTCOUNT.AControlZeroInput = false;
            this.oLISTCOUNT.AllowEmptyString = true;
            this.oLISTCOUNT.AllowMultiSelect = false;
            this.oLISTCOUNT.AllowPreLoading = true;
            this.oLISTCOUNT.AllowShowDetailSearch = false;
            this.oLISTCOUNT.BindingColumnName = new string[] {
        "LISTCOUNT"};
            this.oLISTCOUNT.CanShowMultiLangDialog = false;
            this.oLISTCOUNT.Code1 = null;
            this.oLISTCOUNT.Code2 = null;
            this.oLISTCOUNT.Code3 = null;
            this.oLISTCOUNT.CompanyCode = null;
            this.oLISTCOUNT.CurrencyDecimalDigit = 0;
            this.oLISTCOUNT.CurrencyNumberDigit = 2;
            this.oLISTCOUNT.HelpID = ((Selneza.Asp.Windows.BpControls.CODEHELP_DEF)(-1));
            this.oLISTCOUNT.IsNotClear = false;
            this.oLISTCOUNT.IsRequireControl = false;
            this.oLISTCOUNT.LabelBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.oLISTCOUNT.LabelForeColor = System.Drawing.SystemColors.ControlText;
            this.oLISTCOUNT.LabelSize = new System.Drawing.Size(60, 18);
            this.oLISTCOUNT.LabelText = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1077, "라인수");
            this.oLISTCOUNT.LabelTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.oLISTCOUNT.LabeTextBold = false;
            this.oLISTCOUNT.Location = new System.Drawing.Point(2, 1);
            this.oLISTCOUNT.MaskFormat = null;
            this.oLISTCOUNT.MaxLength = 2;
            this.oLISTCOUNT.MultiLanguage = false;
            this.oLISTCOUNT.Name = "oLISTCOUNT";
            this.oLISTCOUNT.NegativeColor = System.Drawing.Color.Red;
            this.oLISTCOUNT.NegativeSign = "-";
            this.oLISTCOUNT.NullString = "";
            this.oLISTCOUNT.OPType = Selneza.Asp.Windows.BpControls.CustomHelpDlgOperation.Like;
            this.oLISTCOUNT.SearchKeyword = null;
            this.oLISTCOUNT.Size = new System.Drawing.Size(109, 18);
            this.oLISTCOUNT.TabIndex = 1;
            this.oLISTCOUNT.Text = "l_CurrencyText1";
            this.oLISTCOUNT.WhereClause = null;
            // 
            // oneGrid2
            // 
            this.oneGrid2.AutoScroll = true;
            this.oneGrid2.ItemCollection.AddRange(new Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem[] {
            this.oneGridItem3,
            this.oneGridItem4});
            this.oneGrid2.Location = new System.Drawing.Point(7, 116);
            this.oneGrid2.Name = "oneGrid2";
            this.oneGrid2.Size = new System.Drawing.Size(234, 60);
            this.oneGrid2.TabIndex = 1;
            // 
            // oneGridItem3
            // 
            this.oneGridItem3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oneGridItem3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.oneGridItem3.Controls.Add(this.oFILE_RDS);
            this.oneGridItem3.ItemSizeMode = Selneza.Asp.Windows.OneControls.OneGrids.ItemSizeMode.Logical1;
            this.oneGridItem3.Location = new System.Drawing.Point(0, 0);
            this.oneGridItem3.Name = "oneGridItem3";
            this.oneGridItem3.Size = new System.Drawing.Size(224, 22);
            this.oneGridItem3.SizeMode = Selneza.Asp.Windows.OneControls.OneGrids.SizeMode.Manual;
            this.oneGridItem3.TabIndex = 0;
            // 
            // oneGridItem4
            // 
            this.oneGridItem4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oneGridItem4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(241)))), ((int)(((byte)(245)))));
            this.oneGridItem4.Controls.Add(this.oLISTHEIGHT);
            this.oneGridItem4.Controls.Add(this.oLISTCOUNT);
            this.oneGridItem4.ItemSizeMode = Selneza.Asp.Windows.OneControls.OneGrids.ItemSizeMode.Logical1;
            this.oneGridItem4.Location = new System.Drawing.Point(0, 22);
            this.oneGridItem4.Name = "oneGridItem4";
            this.oneGridItem4.Size = new System.Drawing.Size(224, 22);
            this.oneGridItem4.SizeMode = Selneza.Asp.Windows.OneControls.OneGrids.SizeMode.Manual;
            this.oneGridItem4.TabIndex = 1;
            // 
            // SYZ9000_SQL_PRINT_SETTING_Dlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(248, 215);
            this.Controls.Add(this.oneGrid2);
            this.Name = "SYZ9000_SQL_PRINT_SETTING_Dlg";
            this.TitleText = Selneza.Asp.Pages.Common.LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1079, "인쇄설정");
            this.Controls.SetChildIndex(this._MainArea, 0);
            this.Controls.SetChildIndex(this.oneGrid2, 0);
            this._MainArea.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.oneGridItem1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.oPRINT_NO.AControl)).EndInit();
            this.oneGridItem2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.oORIENT.AControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oFILE_RDS.AControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oLISTHEIGHT.AControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oLISTCOUNT.AControl)).EndInit();
            this.oneGridItem3.ResumeLayout(false);
            this.oneGridItem4.ResumeLayout(false);
            this.ResumeLayout(false);

                }

        #endregion

        private Selneza.BCL.Windows.Controls.Controls.Container.SplitContainerExt splitContainer1;
        private Selneza.Asp.Windows.BpControls.BpButton buttonOK;
        private Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem oneGridItem1;
        private Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem oneGridItem2;
        private Selneza.Asp.Windows.BpControls.L_Base l_Base5;
        public Selneza.Asp.Windows.OneControls.OneGrids.OneGrid oneGrid1;
        private Selneza.Asp.Windows.BpControls.L_Combo oORIENT;
        private Selneza.Asp.Windows.BpControls.L_Text_Button oFILE_RDS;
        private Selneza.Asp.Windows.BpControls.L_CurrencyText oPRINT_NO;
        private Selneza.Asp.Windows.BpControls.L_CurrencyText oLISTCOUNT;
        private Selneza.Asp.Windows.BpControls.L_CurrencyText oLISTHEIGHT;
        private Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem oneGridItem3;
        private Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem oneGridItem4;
        public Selneza.Asp.Windows.OneControls.OneGrids.OneGrid oneGrid2;
    }
}
