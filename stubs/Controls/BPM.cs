// Stand-in for the ERP's page-common BPM helpers (item and sales-order helps); not the real product.
using System.Data;
using System.Windows.Forms;
using Selneza.Asp.Windows.BpControls;

namespace Selneza.Asp.Pages.Common.BPM
{
    /// <summary>Holder of the BPM helpers a page creates; the page calls none of its members.</summary>
    public class BPM_Functions
    {
    }

    /// <summary>Item help over the stand-in item table SITEM (ITEM_CD, ITEM_NM, ITEM_DC, UNIT_DC).</summary>
    public class BPM_SITEM_HELP : CustomHelpDialog
    {
        readonly string _itemCode;

        /// <summary>Search form: looks itemCode up; the other arguments, when given, narrow the items.</summary>
        public BPM_SITEM_HELP(string itemCode, string itemName, string itemSpec, string unit, string itemGroup, string accountKind)
            : base(Items(itemName, itemSpec, unit, itemGroup, accountKind))
        {
            _itemCode = itemCode;
            Setup(true, false);
        }

        /// <summary>Browse form over all items.</summary>
        public BPM_SITEM_HELP(bool singleSelect, bool showNumber)
            : base(Items(null, null, null, null, null))
        {
            Setup(singleSelect, showNumber);
        }

        /// <summary>OK with the item whose code equals the searched code, else Cancel.</summary>
        public DialogResult CodeSearch()
        {
            DataRow row = CodeSearch(_itemCode);
            SelectedDataRows = row == null ? new DataRow[0] : new[] { row };
            return row == null ? DialogResult.Cancel : DialogResult.OK;
        }

        void Setup(bool singleSelect, bool showNumber)
        {
            SetColName("품번", "품명", "규격", "단위");
            SetColMappingName("ITEM_CD", "ITEM_NM", "ITEM_DC", "UNIT_DC");
            SetColSize(100, 160, 100, 50);
            CanMultiSelect = !singleSelect;
            VisibleNumber = showNumber;
            TitleText = "품목 도움";
        }

        static DataTable Items(string itemName, string itemSpec, string unit, string itemGroup, string accountKind)
        {
            return CodeHelp.Query("SELECT ITEM_CD, ITEM_NM, ITEM_DC, UNIT_DC, ITEMGRP_CD, ACCT_FG FROM SITEM WHERE CO_CD = @co"
                + " AND (@nm IS NULL OR ITEM_NM = @nm) AND (@dc IS NULL OR ITEM_DC = @dc) AND (@unit IS NULL OR UNIT_DC = @unit)"
                + " AND (@grp IS NULL OR ITEMGRP_CD = @grp) AND (@acct IS NULL OR ACCT_FG = @acct) ORDER BY ITEM_CD",
                "@co", CodeHelp.CompanyCode, "@nm", itemName, "@dc", itemSpec, "@unit", unit, "@grp", itemGroup, "@acct", accountKind);
        }
    }

    /// <summary>Sales-order help over the stand-in table SSO (SO_NB, SO_DT, TR_CD, REMARK_DC), narrowed to a
    /// partner when one is given.</summary>
    public class BPM_SONB_HELP : CustomHelpDialog
    {
        public BPM_SONB_HELP(string partnerCode)
            : base(CodeHelp.Query("SELECT SO_NB, SO_DT, TR_CD, REMARK_DC FROM SSO WHERE CO_CD = @co"
                + " AND (@tr = '' OR TR_CD = @tr) ORDER BY SO_NB", "@co", CodeHelp.CompanyCode, "@tr", partnerCode ?? ""))
        {
            SetColName("수주번호", "수주일자", "거래처", "비고");
            SetColMappingName("SO_NB", "SO_DT", "TR_CD", "REMARK_DC");
            SetColSize(100, 80, 80, 160);
            CanMultiSelect = false;
            VisibleNumber = false;
            TitleText = "수주번호 도움";
        }

        /// <summary>OK with the order whose number equals the code typed in the control whose help is
        /// running, else Cancel.</summary>
        public DialogResult CodeSearch()
        {
            DataRow row = CodeSearch(CodeHelp.SearchText);
            SelectedDataRows = row == null ? new DataRow[0] : new[] { row };
            return row == null ? DialogResult.Cancel : DialogResult.OK;
        }
    }
}
