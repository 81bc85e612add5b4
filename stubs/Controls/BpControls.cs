// Stand-in for the ERP control library's labelled input controls (BpControls); not the real product.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Selneza.Asp.Windows.OneControls.OneGrids;
using Selneza.BCL.Windows.Controls;

namespace Selneza.Asp.Windows.BpControls
{
    /// <summary>Help IDs of the standard code helps (SYS_CODEHELP.HELP_ID is the member's name);
    /// (CODEHELP_DEF)(-1) and the MDC flags name no help.</summary>
    public enum CODEHELP_DEF
    {
        DIV, DEPT, EMP, TR, SHIP_TR, ITEM, ITEMGRP, LOC, INLOC, MGM_LS, MGM_LP, PJT, EXCH, INV, LMLOT,
        SYSCODE, SYS_CTRL_H, VACTD, SYS_MGM, ACCT, EMP_PLN_NO, SYS_PLNS, STATUS, CITEM, SO,
        LAS_ASBAD, LAS_SYMP, LAS_MANA,
        MDC001 = 0x10000, MDC002 = 0x20000, MDC003 = 0x40000, MDC004 = 0x80000
    }

    public enum CustomHelpDlgOperation { And, Like }

    public enum DisplayOptionType { Text, Code, CodeText }

    /// <summary>Label plus the input part(s) placed after it.</summary>
    public class L_Base : UserControl
    {
        readonly Label _label = new Label();
        readonly List<Control> _parts = new List<Control>();
        object _boundValue;
        bool _settingBound;
        bool _labelBold;

        public L_Base()
        {
            _label.AutoSize = false;
            _label.TextAlign = ContentAlignment.MiddleLeft;
            _label.Size = new Size(70, 18);
            Controls.Add(_label);
            Size = new Size(200, 18);
            HelpID = (CODEHELP_DEF)(-1);
        }

        public Label Label { get { return _label; } }
        public string LabelText { get { return _label.Text; } set { _label.Text = value ?? ""; } }
        public ContentAlignment LabelTextAlign { get { return _label.TextAlign; } set { _label.TextAlign = value; } }
        public Color LabelBackColor { get { return _label.BackColor; } set { _label.BackColor = value; } }
        public Color LabelForeColor { get { return _label.ForeColor; } set { _label.ForeColor = value; } }
        public Size LabelSize { get { return _label.Size; } set { _label.Size = value; PerformLayout(); } }
        public bool LabeTextBold
        {
            get { return _labelBold; }
            set { _labelBold = value; _label.Font = new Font(Font, value ? FontStyle.Bold : FontStyle.Regular); }
        }

        public string[] BindingColumnName { get; set; }
        public CODEHELP_DEF HelpID { get; set; }
        public string WhereClause { get; set; }
        public string Code1 { get; set; }
        public string Code2 { get; set; }
        public string Code3 { get; set; }
        public string CompanyCode { get; set; }
        public string SearchKeyword { get; set; }
        public CustomHelpDlgOperation OPType { get; set; }
        public DisplayOptionType DisplayOption { get; set; }
        public bool AllowEmptyString { get; set; }
        public bool AllowMultiSelect { get; set; }
        public bool AllowPreLoading { get; set; }
        public bool AllowShowDetailSearch { get; set; }
        public bool CanShowMultiLangDialog { get; set; }
        public bool IsNotClear { get; set; }
        public bool IsRequireControl { get; set; }
        public bool MultiLanguage { get; set; }

        /// <summary>The value shown, as the bound grid cell holds it.</summary>
        internal virtual object BoundValue { get { return _boundValue; } set { _boundValue = value; } }

        /// <summary>Raised when the shown value changes other than through BoundValue.</summary>
        internal event EventHandler BoundValueChanged;

        internal bool CanTakeInput { get { return _parts.Count > 0 && _parts[0].TabStop; } }

        internal void FocusInput()
        {
            Control input = _parts.Count > 0 ? _parts[0] : this;
            if (input.Focus()) return;
            Form form = FindForm();
            if (form == null) return;
            if (input.CanSelect) { form.ActiveControl = input; return; }
            EventHandler shown = null;
            shown = (s, e) => { form.Shown -= shown; input.Focus(); };
            form.Shown += shown;
        }

        /// <summary>Adds an input part; parts sit left to right after the label.</summary>
        protected void AddPart(Control part)
        {
            _parts.Add(part);
            Controls.Add(part);
            part.GotFocus += (s, e) => OneGrid.NoteFocus(this);
            PerformLayout();
        }

        protected void SetBoundQuietly(Action set)
        {
            _settingBound = true;
            try { set(); }
            finally { _settingBound = false; }
        }

        protected void RaiseBoundValueChanged()
        {
            if (!_settingBound && BoundValueChanged != null) BoundValueChanged(this, EventArgs.Empty);
        }

        protected static string ToText(object value)
        {
            return value == null || value is DBNull ? "" : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            _label.Location = new Point(0, 0);
            int x = _label.Width + 3;
            foreach (Control part in _parts)
            {
                part.Location = new Point(x, 0);
                x = part.Right + 2;
            }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if ((keyData & ~Keys.Shift) == Keys.Tab && OneGrid.TabFrom(this, (keyData & Keys.Shift) != 0)) return true;
            return base.ProcessDialogKey(keyData);
        }
    }

    /// <summary>Label and text box.</summary>
    public class L_Text : L_Base
    {
        readonly TextBoxExt _box = new CodeBox();

        public L_Text()
        {
            _box.Size = new Size(100, 18);
            _box.TextChanged += (s, e) => RaiseBoundValueChanged();
            AddPart(_box);
        }

        public TextBoxExt AControl { get { return _box; } }

        public string AControlText { get { return _box.Text; } set { _box.Text = value; } }
        public Size AControlSize { get { return _box.Size; } set { _box.Size = value; } }
        public int AControlMaxLength { get { return _box.MaxLength; } set { _box.MaxLength = value; } }
        public bool AControlEnabled { get { return _box.Enabled; } set { _box.Enabled = value; } }
        public bool AControlReadOnly { get { return _box.ReadOnly; } set { _box.ReadOnly = value; } }
        public Color AControlBackColor { get { return _box.BackColor; } set { _box.BackColor = value; } }
        public BorderStyle AControlBorderStyle { get { return _box.BorderStyle; } set { _box.BorderStyle = value; } }
        public HorizontalAlignment AControlTextAlign { get { return _box.TextAlign; } set { _box.TextAlign = value; } }
        public bool AControlAutoSkip { get; set; }
        public bool AControlSelectedAllEnabled { get; set; }
        public string AControlValidCharacter { get; set; }
        public bool EnableShowHelpDialog { get; set; }
        public bool RequiredInput { get; set; }

        internal override object BoundValue
        {
            get { return _box.Text; }
            set { SetBoundQuietly(() => _box.Text = ToText(value)); }
        }
    }

    /// <summary>Text box of L_Text: null is set as "", so (as on .NET) setting null on an empty box changes
    /// nothing; Mono's TextBox raises TextChanged for it.</summary>
    class CodeBox : TextBoxExt
    {
        public override string Text { get { return base.Text; } set { base.Text = value ?? ""; } }
    }

    /// <summary>Code box with a help button: the button runs Help, Enter with a typed code runs Search.</summary>
    public class L_Text_Button : L_Text
    {
        readonly System.Windows.Forms.Button _button = new System.Windows.Forms.Button();

        public L_Text_Button()
        {
            _button.Text = "...";
            _button.Size = new Size(20, 18);
            _button.TabStop = false;
            _button.Click += (s, e) => RunHelp(CodeHelpEnum.Help);
            AddPart(_button);
        }

        public event HelpButtonClickEventHandler HelpButtonClick;

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter && AControl.Focused && AControl.Text.Length > 0)
            {
                RunHelp(CodeHelpEnum.Search);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>Raises HelpButtonClick; unless the handler cancels, fills the code, or shows a help
        /// list of its own, runs the standard help for e.IHelpForm's HelpID and WhereClause.</summary>
        void RunHelp(CodeHelpEnum source)
        {
            OneGrid.NoteFocus(this);
            HelpEventArgs e = new HelpEventArgs(source, HelpID, WhereClause);
            L_Text_Button_Text withName = this as L_Text_Button_Text;
            bool filled = false;
            EventHandler mark = (s, a) => filled = true;
            int listsBefore = CustomHelpDialog.CreatedCount;
            AControl.TextChanged += mark;
            if (withName != null) withName.CControl.TextChanged += mark;
            CodeHelp.SearchText = AControl.Text;
            try
            {
                if (HelpButtonClick != null) HelpButtonClick(this, e);
                if (e.Cancel || filled || CustomHelpDialog.CreatedCount != listsBefore) return;
                DataRow row;
                if (!CodeHelp.Run(e.IHelpForm.HelpID, e.IHelpForm.WhereClause, source, AControl.Text, LabelText, out row)) return;
                AControl.Text = row == null ? null : row["CD"].ToString();
                if (withName != null) withName.CControl.Text = row == null ? null : row["NM"].ToString();
            }
            catch (Exception ex)
            {
                Selneza.Asp.Windows.Base.IGlobal.IMFrame.ShowError(ex);
            }
            finally
            {
                AControl.TextChanged -= mark;
                if (withName != null) withName.CControl.TextChanged -= mark;
                if (AControl.CanFocus) AControl.Focus();
            }
        }
    }

    /// <summary>Code box, help button and name box (CControl).</summary>
    public class L_Text_Button_Text : L_Text_Button
    {
        readonly TextBoxExt _name = new CodeBox();

        public L_Text_Button_Text()
        {
            _name.Size = new Size(100, 18);
            _name.ReadOnly = true;
            _name.TabStop = false;
            AddPart(_name);
        }

        public TextBoxExt CControl { get { return _name; } }
    }

    /// <summary>Label and drop-down list of value/text entries.</summary>
    public class L_Combo : L_Base
    {
        readonly BpComboBox _box = new BpComboBox();
        readonly List<string> _values = new List<string>();
        object _dataSource;
        string _valueMember = "", _displayMember = "";
        string[] _items, _valueItems;
        bool _rebuilding;

        public L_Combo()
        {
            _box.DropDownStyle = ComboBoxStyle.DropDownList;
            _box.Size = new Size(100, 20);
            _box.SelectedIndexChanged += (s, e) => { if (!_rebuilding) RaiseBoundValueChanged(); };
            Height = 20;
            AddPart(_box);
        }

        public BpComboBox AControl { get { return _box; } }

        /// <summary>A DataTable: one entry a row, value from ValueMember, text from DisplayMember.</summary>
        public object DataSource { get { return _dataSource; } set { _dataSource = value; Rebuild(); } }
        public string ValueMember { get { return _valueMember; } set { _valueMember = value ?? ""; Rebuild(); } }
        public string DisplayMember { get { return _displayMember; } set { _displayMember = value ?? ""; Rebuild(); } }

        /// <summary>Entry texts when there is no DataSource; ValueItems gives their values (else the texts).</summary>
        public string[] Items { get { return _items; } set { _items = value; Rebuild(); } }
        public string[] ValueItems { get { return _valueItems; } set { _valueItems = value; Rebuild(); } }

        /// <summary>Adds an "all" entry with value "" at the top.</summary>
        public bool TotalInclude { get { return _box.TotalInclude; } set { _box.TotalInclude = value; Rebuild(); } }

        /// <summary>The selected entry's value; "" when none is selected.</summary>
        public string SelectedValue
        {
            get { int i = _box.SelectedIndex; return i >= 0 && i < _values.Count ? _values[i] : ""; }
            set { _box.SelectedIndex = _values.IndexOf(value ?? ""); }
        }

        public bool AControlEnabled { get { return _box.Enabled; } set { _box.Enabled = value; } }
        public Size AControlSize { get { return _box.Size; } set { _box.Size = value; } }
        public short AControlMaxCodeLength { get; set; }
        public bool AControlRequiredInput { get; set; }
        public bool IsRaiseSelectionChanged { get; set; }
        public bool SelectTotalInclude { get; set; }

        internal override object BoundValue
        {
            get { return SelectedValue; }
            set { SetBoundQuietly(() => SelectedValue = ToText(value)); }
        }

        void Rebuild()
        {
            string selected = SelectedValue;
            List<string> texts = new List<string>();
            _values.Clear();
            if (_box.TotalInclude) { _values.Add(""); texts.Add("전체"); }
            DataTable table = _dataSource as DataTable;
            if (table != null && table.Columns.Count > 0)
            {
                string valueCol = table.Columns.Contains(_valueMember) ? _valueMember : table.Columns[0].ColumnName;
                string textCol = table.Columns.Contains(_displayMember) ? _displayMember
                    : table.Columns[table.Columns.Count > 1 ? 1 : 0].ColumnName;
                foreach (DataRow row in table.Rows)
                {
                    _values.Add(ToText(row[valueCol]));
                    texts.Add(ToText(row[textCol]));
                }
            }
            else if (_items != null)
            {
                for (int i = 0; i < _items.Length; i++)
                {
                    _values.Add(_valueItems != null && i < _valueItems.Length ? _valueItems[i] : _items[i]);
                    texts.Add(_items[i]);
                }
            }
            _rebuilding = true;
            try
            {
                _box.Items.Clear();
                _box.Items.AddRange(texts.ToArray());
                int index = _values.IndexOf(selected);
                _box.SelectedIndex = index >= 0 ? index : (_values.Count > 0 ? 0 : -1);
            }
            finally { _rebuilding = false; }
        }
    }

    /// <summary>Label and number box.</summary>
    public class L_CurrencyText : L_Base
    {
        readonly NumberTextBoxBase _box = new NumberTextBoxBase();

        public L_CurrencyText()
        {
            _box.Size = new Size(100, 18);
            _box.TextAlign = HorizontalAlignment.Right;
            _box.TextChanged += (s, e) => RaiseBoundValueChanged();
            AddPart(_box);
        }

        public NumberTextBoxBase AControl { get { return _box; } }

        /// <summary>Digits allowed before / after the decimal point.</summary>
        public int CurrencyNumberDigit { get { return _box.NumberDigit; } set { _box.NumberDigit = value; } }
        public int CurrencyDecimalDigit { get { return _box.DecimalDigit; } set { _box.DecimalDigit = value; } }
        public int MaxLength { get { return _box.MaxLength; } set { _box.MaxLength = value; } }

        public string AControlText { get { return _box.Text; } set { _box.Text = value; } }
        public Size AControlSize { get { return _box.Size; } set { _box.Size = value; } }
        public bool AControlEnabled { get { return _box.Enabled; } set { _box.Enabled = value; } }
        public bool AControlReadOnly { get { return _box.ReadOnly; } set { _box.ReadOnly = value; } }
        public Color AControlBackColor { get { return _box.BackColor; } set { _box.BackColor = value; } }
        public BorderStyle AControlBorderStyle { get { return _box.BorderStyle; } set { _box.BorderStyle = value; } }
        public HorizontalAlignment AControlTextAlign { get { return _box.TextAlign; } set { _box.TextAlign = value; } }
        public bool AControlShowZeroText { get { return _box.ShowZeroText; } set { _box.ShowZeroText = value; } }
        public bool AControlZeroInput { get { return _box.AllowZeroInput; } set { _box.AllowZeroInput = value; } }
        public string MaskFormat { get; set; }
        public Color NegativeColor { get; set; }
        public string NegativeSign { get; set; }
        public string NullString { get; set; }

        /// <summary>The number shown (0 when the box is empty).</summary>
        internal override object BoundValue
        {
            get { return _box.DecimalValue; }
            set
            {
                SetBoundQuietly(() =>
                {
                    if (value == null || value is DBNull || ToText(value) == "") _box.Text = "";
                    else _box.DecimalValue = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
                });
            }
        }
    }

    /// <summary>Label and date box: AControl.Text holds the digits (yyyyMMdd), shown through the mask.</summary>
    public class L_Date : L_Base
    {
        readonly BpMaskTextBox _box = new BpMaskTextBox();

        public L_Date()
        {
            _box.Size = new Size(80, 18);
            _box.Mask = "####/##/##";
            _box.TextChanged += (s, e) => RaiseBoundValueChanged();
            AddPart(_box);
        }

        public BpMaskTextBox AControl { get { return _box; } }

        /// <summary>The mask ('#', '0', '9', y, M, d are digits, anything else a separator); default ####/##/##.</summary>
        public string DatePickerMaskFormat
        {
            get { return _box.Mask; }
            set { _box.Mask = string.IsNullOrEmpty(value) ? "####/##/##" : value; }
        }

        public string AControlFormattedText { get { return _box.FormattedText; } }

        internal override object BoundValue
        {
            get { return _box.Text; }
            set { SetBoundQuietly(() => _box.Text = ToText(value)); }
        }
    }

    /// <summary>Label and mask box.</summary>
    public class L_Mask : L_Base
    {
        readonly BpMaskTextBox _box = new BpMaskTextBox();

        public L_Mask()
        {
            _box.Size = new Size(80, 18);
            _box.TextChanged += (s, e) => RaiseBoundValueChanged();
            AddPart(_box);
        }

        public BpMaskTextBox AControl { get { return _box; } }
        public string MaskFormat { get { return _box.Mask; } set { _box.Mask = value; } }
        public int MaxLength { get { return _box.MaxLength; } set { _box.MaxLength = value; } }
        public Size AControlSize { get { return _box.Size; } set { _box.Size = value; } }

        internal override object BoundValue
        {
            get { return _box.Text; }
            set { SetBoundQuietly(() => _box.Text = ToText(value)); }
        }
    }

    public class BpButton : System.Windows.Forms.Button
    {
        public Selneza.BCL.Windows.Controls.Button.StyleType StyleType { get; set; }
    }

    /// <summary>Drop-down of L_Combo.</summary>
    public class BpComboBox : ComboBox, ISupportInitialize
    {
        public bool TotalInclude { get; set; }
        public bool SelectTotalInclude { get; set; }
        public bool ReadOnlyBpControl { get; set; }
        public bool RequireInput { get; set; }
        public Color RequireInputColor { get; set; }
        public Color DisabledBackColor { get; set; }
        public Color FlatBorderColor { get; set; }
        public int TimerIntervalu { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Number box of L_CurrencyText: Text holds the plain number, FormattedText groups it.</summary>
    public class NumberTextBoxBase : TextBox, ISupportInitialize
    {
        int _decimalDigit;

        public NumberTextBoxBase()
        {
            NumberDigit = 13;
            CurrencyGroupSeparator = ",";
        }

        internal int NumberDigit { get; set; }
        internal int DecimalDigit { get { return _decimalDigit; } set { _decimalDigit = Math.Max(0, value); } }

        public string CurrencyGroupSeparator { get; set; }
        public bool ShowZeroText { get; set; }
        public bool AllowZeroInput { get; set; }
        public string Mask { get; set; }
        public string NullString { get; set; }
        public Color BorderColor { get; set; }
        public Color DisabledColor { get; set; }
        public Color ReadOnlyColor { get; set; }
        public Color RequireInputColor { get; set; }
        public bool RequireInput { get; set; }
        public bool FocusedSelectAll { get; set; }
        public bool SelectedAllEnabled { get; set; }
        public bool IsRaiseDataChangedEvent { get; set; }
        public Selneza.BCL.Windows.Controls.VerticalAlignment VerticalAlignment { get; set; }

        /// <summary>The number in the box; 0 when empty. Setting 0 empties the box unless ShowZeroText.</summary>
        public decimal DecimalValue
        {
            get
            {
                decimal value;
                string plain = string.IsNullOrEmpty(CurrencyGroupSeparator) ? Text : Text.Replace(CurrencyGroupSeparator, "");
                return decimal.TryParse(plain, NumberStyles.Number, CultureInfo.InvariantCulture, out value) ? value : 0m;
            }
            set { Text = value == 0m && !ShowZeroText ? "" : value.ToString(CultureInfo.InvariantCulture); }
        }

        /// <summary>The number rounded to the decimal digits, with group separators ("" when empty or a
        /// hidden zero).</summary>
        public string FormattedText
        {
            get
            {
                if (Text.Trim().Length == 0) return "";
                decimal value = Math.Round(DecimalValue, Math.Min(DecimalDigit, 28));
                if (value == 0m && !ShowZeroText) return "";
                NumberFormatInfo format = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
                format.NumberGroupSeparator = CurrencyGroupSeparator ?? "";
                return value.ToString("#,##0" + (DecimalDigit > 0 ? "." + new string('#', DecimalDigit) : ""), format);
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            bool ok = char.IsControl(c) || char.IsDigit(c) || (c == '-' && SelectionStart == 0 && !Text.Contains("-"))
                || (c == '.' && DecimalDigit > 0 && !Text.Contains("."));
            if (ok && char.IsDigit(c))
            {
                string next = Text.Remove(SelectionStart, SelectionLength).Insert(SelectionStart, c.ToString());
                int dot = next.IndexOf('.');
                string whole = (dot < 0 ? next : next.Substring(0, dot)).Replace("-", "").Replace(CurrencyGroupSeparator ?? ",", "");
                ok = whole.Length <= NumberDigit && (dot < 0 || next.Length - dot - 1 <= DecimalDigit);
            }
            if (!ok) e.Handled = true;
            base.OnKeyPress(e);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Mask box of L_Date / L_Mask: Text holds the digits, FormattedText puts the mask's
    /// separators between them.</summary>
    public class BpMaskTextBox : TextBox
    {
        string _mask = "";

        public string Mask
        {
            get { return _mask; }
            set
            {
                _mask = value ?? "";
                int digits = 0;
                foreach (char c in _mask) if (IsDigitSlot(c)) digits++;
                if (digits > 0) MaxLength = digits;
            }
        }

        public string FormattedText
        {
            get
            {
                string text = Text;
                if (_mask.Length == 0) return text;
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                int used = 0;
                foreach (char c in _mask)
                {
                    if (used >= text.Length) break;
                    sb.Append(IsDigitSlot(c) ? text[used++] : c);
                }
                return sb.Append(text.Substring(used)).ToString();
            }
        }

        static bool IsDigitSlot(char c)
        {
            return c == '#' || c == '0' || c == '9' || c == 'y' || c == 'M' || c == 'd';
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (_mask.Length > 0 && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) e.Handled = true;
            base.OnKeyPress(e);
        }
    }
}
