/*
 * Builds the settings for one search-condition input from an item type chosen by the caller. The
 * single method fills a fresh struct_Condition_Item with a title, a code length, a control type,
 * and a lookup id or mask. Some items also get a fixed filter string, a list of related parent
 * item types, a combo flag name or a query text. Three item types depend on a compacted help
 * string: they read a two-character code from its tail, fetch their title through a
 * stored-procedure call, and filter on that code. Nothing is shared between calls; every result is
 * built from the arguments and global configuration alone.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Selneza.Asp.Windows;
using Selneza.Asp.Windows.Base;
using Selneza.Asp.Pages.Common;
using Selneza.Asp.Windows.Forms;
using Selneza.Asp.Windows.BpControls;
using Selneza.Asp.Windows.OneControls;	

namespace Selneza.Asp.Pages.Sys
{
	public partial class SYZ9000 : PageBase
	{
        /// <summary>
        /// Returns a new item for ItemType. strTitle is kept unless bDefault is true, in which case
        /// most branches replace it with a localized or literal title. strHelp is read only by
        /// CTRL_CD_, VACTD_CD_ and MGM_CD_, and strQuery only by QUERY. bEssence is copied through
        /// unchanged. Per-type values are fixed by the switch, so a caller that wants a different
        /// length or control for a type must build or adjust the item itself.
        /// </summary>
        struct_Condition_Item GetCondition_Item(enum_ItemType ItemType, string strHelp, string strQuery, bool bDefault, string strTitle, bool bEssence)
        {
            // Any field that a branch does not assign keeps the value this constructor call gives
            // it. This covers helpID, RelationParent, strFlagName, strCode2 and strQuery in most
            // branches.
            struct_Condition_Item Item = new struct_Condition_Item();

            // The type is stored before the switch, so even an unmatched or rejected item reports
            // the type it was asked for.
            Item.ItemType = ItemType;
            // The caller's title is the starting value, and bDefault branches overwrite it. With
            // bDefault false, for example, a DEPT_CD item keeps whatever title the caller passed.
            Item.strTitle = strTitle;

            // This starts false and stays false for YEAR, MONTH, the combo types, SO_SQ, STRING,
            // NUMERIC and the default branch, because none of them set it to true.
            Item.bHelp = false;
            // The flag is passed straight through; no branch reads or changes it.
            Item.bEssence = bEssence;

            // The mask stays empty except in YEAR and MONTH (literal masks) and in YM and the DT
            // types (masks taken from the global format settings).
            Item.strMask = "";

            // The filter stays empty unless a branch needs to narrow a lookup that is shared with
            // other item types, as the BASELOC and CTRL branches do.
            Item.strWhereClause = "";

            // Each case sets iCodeLength and ctrlType, plus helpID when the control has a lookup.
            // Cases that share a helpID are told apart only by their filter, their parents or
            // their title.
            switch (ItemType)
            {
                case enum_ItemType.DIV_CD:
                    // This guard recurs in nearly every case. The localized lookup receives the
                    // language, the page key, a message number and the Korean text. Only the title
                    // depends on bDefault, and every other field is set either way.
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1018, "사업장");

                    // A code length of 4 applies here. Lengths differ per type, for example 10 for
                    // EMP_CD and TR_CD and 30 for ITEM_CD.
                    Item.iCodeLength = 4;
                    Item.bHelp = true;
                    Item.ctrlType = enum_ControlType.L_Text_Button_Text;
                    Item.helpID = CODEHELP_DEF.DIV;
                    break;
                case enum_ItemType.DEPT_CD:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1019, "부서");

                    Item.iCodeLength = 4;
                    Item.bHelp = true;
                    Item.ctrlType = enum_ControlType.L_Text_Button_Text;
                    Item.helpID = CODEHELP_DEF.DEPT;
                    break;
                case enum_ItemType.EMP_CD:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1020, "사원");

                    Item.iCodeLength = 10;
                    Item.bHelp = true;
                    Item.ctrlType = enum_ControlType.L_Text_Button_Text;
                    Item.helpID = CODEHELP_DEF.EMP;
                    break;
                case enum_ItemType.TR_CD:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1021, "거래처");

                    Item.iCodeLength = 10;
                    Item.bHelp = true;
                    Item.ctrlType = enum_ControlType.L_Text_Button_Text;
                    Item.helpID = CODEHELP_DEF.TR;
                    break;
                case enum_ItemType.SHIP_CD:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1022, "납품처");

                    Item.iCodeLength = 5;
                    Item.bHelp = true;
                    Item.ctrlType = enum_ControlType.L_Text_Button_Text;
                    Item.helpID = CODEHELP_DEF.SHIP_TR;
                    // SHIP_CD names TR_CD as its related parent item type. CITEM_CD records the
                    // same relation later in the switch.
                    Item.RelationParent = new enum_ItemType[] { enum_ItemType.TR_CD };
                    break;
                case enum_ItemType.ITEM_CD:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1014, "품번");

                    Item.iCodeLength = 30;
                    Item.bHelp = true;
                    Item.ctrlType = enum_ControlType.L_Text_Button_Text;
                    Item.helpID = CODEHELP_DEF.ITEM;
                    break;
                case enum_ItemType.ITEMGRP_CD:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1023, "품목군");

                    Item.iCodeLength = 4;
                    Item.bHelp = true;
                    Item.ctrlType = enum_ControlType.L_Text_Button_Text;
                    Item.helpID = CODEHELP_DEF.ITEMGRP;
                    break;
                // BASELOC_CD_0, BASELOC_CD_1 and BASELOC_CD_2 all use the LOC lookup with length
                // 4. They differ only in title and in the BASELOC_FG value in their filter.
                case enum_ItemType.BASELOC_CD_0:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1024, "창고");

                    Item.iCodeLength = 4;
                    Item.bHelp = true;
                    Item.ctrlType = enum_ControlType.L_Text_Button_Text;
                    Item.helpID = CODEHELP_DEF.LOC;
                    // The filter keeps the shared LOC lookup to rows whose BASELOC_FG is '0'.
                    // BASELOC_CD_1 uses '1' and BASELOC_CD_2 uses '2'.
                    Item.strWhereClause = "BASELOC_FG = '0'";
                    break;
                case enum_ItemType.LOC_CD_0:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1025, "장소");

                    Item.iCodeLength = 4;
                    Item.bHelp = true;
                    Item.ctrlType = enum_ControlType.L_Text_Button_Text;
                    Item.helpID = CODEHELP_DEF.INLOC;
                    // LOC_CD_0 uses the INLOC lookup with BASELOC_CD_0 as its parent. LOC_CD_1 and
                    // LOC_CD_2 follow the same pattern with their own BASELOC type.
                    Item.RelationParent = new enum_ItemType[] { enum_ItemType.BASELOC_CD_0 };
                    break;
                case enum_ItemType.LOC_CD_0_TR_CD:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1025, "장소");

                    Item.iCodeLength = 4;
                    Item.bHelp = true;
                    Item.ctrlType = enum_ControlType.L_Text_Button_Text;
                    Item.helpID = CODEHELP_DEF.INLOC;
                    // The parent list has two entries, TR_CD first and then BASELOC_CD_0.
                    // LOC_CD_2_TR_CD uses the same order with BASELOC_CD_2.
                    Item.RelationParent = new enum_ItemType[] {enum_ItemType.TR_CD, enum_ItemType.BASELOC_CD_0};
                    break;
                case enum_ItemType.TR_CD_BASELOC_CD_0:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1026, "가출고처");

                    Item.iCodeLength = 10;
                    Item.bHelp = true;
                    Item.ctrlType = enum_ControlType.L_Text_Button_Text;
                    // This reuses the TR lookup of TR_CD but adds a parent and a filter, so the
                    // same lookup shows a narrower set for this item.
                    Item.helpID = CODEHELP_DEF.TR;
                    Item.RelationParent = new enum_ItemType[] {enum_ItemType.BASELOC_CD_0};
                    // The filter is a fixed condition string with no caller input in it, so
                    // nothing needs escaping here.
                    Item.strWhereClause = "USE_YN = '1' AND TR_FG < '5'";
                    break;
                case enum_ItemType.BASELOC_CD_1:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1027, "공정");

                    Item.iCodeLength = 4;
                    Item.bHelp = true;
                    Item.ctrlType = enum_ControlType.L_Text_Button_Text;
                    Item.helpID = CODEHELP_DEF.LOC;
                    // This is the same LOC lookup as BASELOC_CD_0, limited by BASELOC_FG '1'
                    // instead of '0'.
                    Item.strWhereClause = "BASELOC_FG = '1'";
                    break;
                case enum_ItemType.LOC_CD_1:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1028, "작업장");

                    Item.iCodeLength = 4;
                    Item.bHelp = true;
                    Item.ctrlType = enum_ControlType.L_Text_Button_Text;
                    Item.helpID = CODEHELP_DEF.INLOC;
                    // LOC_CD_1 names only BASELOC_CD_1 as its parent; no TR_CD variant exists for
                    // this group.
                    Item.RelationParent = new enum_ItemType[] {enum_ItemType.BASELOC_CD_1};
                    break;
                case enum_ItemType.BASELOC_CD_2:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1029, "외주공정");

                    Item.iCodeLength = 4;
                    Item.bHelp = true;
                    Item.ctrlType = enum_ControlType.L_Text_Button_Text;
                    Item.helpID = CODEHELP_DEF.LOC;
                    // This is the same LOC lookup again, limited by BASELOC_FG '2'.
                    Item.strWhereClause = "BASELOC_FG = '2'";
                    break;
                case enum_ItemType.LOC_CD_2:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1030, "외주위치");

                    Item.iCodeLength = 4;
                    Item.bHelp = true;
                    Item.ctrlType = enum_ControlType.L_Text_Button_Text;
                    Item.helpID = CODEHELP_DEF.INLOC;
                    Item.RelationParent = new enum_ItemType[] {enum_ItemType.BASELOC_CD_2};
                    break;
                case enum_ItemType.LOC_CD_2_TR_CD:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1030, "외주위치");

                    Item.iCodeLength = 4;
                    Item.bHelp = true;
                    Item.ctrlType = enum_ControlType.L_Text_Button_Text;
                    Item.helpID = CODEHELP_DEF.INLOC;
                    // LOC_CD_2_TR_CD mirrors LOC_CD_0_TR_CD, with TR_CD first and then
                    // BASELOC_CD_2.
                    Item.RelationParent = new enum_ItemType[] {enum_ItemType.TR_CD, enum_ItemType.BASELOC_CD_2};
                    break;
                case enum_ItemType.TR_CD_BASELOC_CD_2:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1031, "외주처");

                    Item.iCodeLength = 10;
                    Item.bHelp = true;
                    Item.ctrlType = enum_ControlType.L_Text_Button_Text;
                    // Like TR_CD_BASELOC_CD_0, this uses the TR lookup with a BASELOC parent, but
                    // it sets no strWhereClause, so its filter stays empty.
                    Item.helpID = CODEHELP_DEF.TR;
                    Item.RelationParent = new enum_ItemType[] {enum_ItemType.BASELOC_CD_2};
                    break;
                case enum_ItemType.MGM_CD_LS:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1032, "관리구분");

                    Item.iCodeLength = 10;
                    Item.bHelp = true;
                    Item.ctrlType = enum_ControlType.L_Text_Button_Text;
                    // MGM_CD_LS and MGM_CD_LP have the same title, length and control. They differ
                    // only in helpID.
                    Item.helpID = CODEHELP_DEF.MGM_LS;
                    break;
                case enum_ItemType.MGM_CD_LP:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1032, "관리구분");

                    Item.iCodeLength = 10;
                    Item.bHelp = true;
                    Item.ctrlType = enum_ControlType.L_Text_Button_Text;
                    Item.helpID = CODEHELP_DEF.MGM_LP;
                    break;
                case enum_ItemType.PJT_CD:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1033, "프로젝트");

                    Item.iCodeLength = 10;
                    Item.bHelp = true;
                    Item.ctrlType = enum_ControlType.L_Text_Button_Text;
                    Item.helpID = CODEHELP_DEF.PJT;
                    break;
                case enum_ItemType.EXCH_CD:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1034, "환종");

                    Item.iCodeLength = 3;
                    Item.bHelp = true;
                    Item.ctrlType = enum_ControlType.L_Text_Button_Text;
                    Item.helpID = CODEHELP_DEF.EXCH;
                    break;
                case enum_ItemType.LOT_NB_INV:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1009, "LOT번호");

                    Item.iCodeLength = 20;
                    Item.bHelp = true;
                    // LOT_NB_INV uses L_Text_Button, while LOT_NB_LMLOT below uses
                    // L_Text_Button_Text with the same length of 20.
                    Item.ctrlType = enum_ControlType.L_Text_Button;
                    Item.helpID = CODEHELP_DEF.INV;
                    break;
                case enum_ItemType.LOT_NB_LMLOT:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1009, "LOT번호");

                    Item.iCodeLength = 20;
                    Item.bHelp = true;
                    Item.ctrlType = enum_ControlType.L_Text_Button_Text;
                    Item.helpID = CODEHELP_DEF.LMLOT;
                    break;
                case enum_ItemType.YEAR:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1035, "해당년도");

                    Item.iCodeLength = 4;
                    // The mask "####" matches the code length of 4. MONTH below pairs "##" with
                    // length 2. Neither sets bHelp, so both stay false.
                    Item.strMask = "####";
                    Item.ctrlType = enum_ControlType.L_Mask;
                    break;
                case enum_ItemType.MONTH:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1036, "해당월");

                    Item.iCodeLength = 2;
                    Item.strMask = "##";
                    Item.ctrlType = enum_ControlType.L_Mask;
                    break;
                case enum_ItemType.YM:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1037, "해당년월");

                    // A length of 7 is paired with a date control whose mask comes from the global
                    // YearMonth format, so the shown format follows configuration, not this code.
                    Item.iCodeLength = 7;
                    Item.bHelp = true;
                    Item.strMask = IGlobal.InfoConfig.SFormat.YearMonth;
                    Item.ctrlType = enum_ControlType.L_Date;
                    break;
                // These four labels share one body, so DT, DT_S, DT_T and DT_E come out identical
                // apart from ItemType.
                case enum_ItemType.DT:
                case enum_ItemType.DT_S:
                case enum_ItemType.DT_T:
                case enum_ItemType.DT_E:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1038, "해당일자");

                    Item.iCodeLength = 10;
                    Item.bHelp = true;
                    // The mask is read from the global YearMonthDay format on every call, together
                    // with a fixed length of 10.
                    Item.strMask = IGlobal.InfoConfig.SFormat.YearMonthDay;
                    Item.ctrlType = enum_ControlType.L_Date;
                    break;
                case enum_ItemType.CTRL_CD:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1039, "관리항목");

                    // CTRL_CD and VACTD_CD share the SYS_CTRL_H lookup, length 2 and title 1039.
                    // Only their MODULE_CD filters differ.
                    Item.iCodeLength = 2;
                    Item.bHelp = true;
                    Item.ctrlType = enum_ControlType.L_Text_Button_Text;
                    Item.helpID = CODEHELP_DEF.SYS_CTRL_H;
                    Item.strWhereClause = "MODULE_CD = 'H'";
                    break;
                case enum_ItemType.CTRL_CD_:
                    // All spaces are removed before the length test, so "ABCD EFGH12" counts as
                    // the 10 characters "ABCDEFGH12". A null strHelp would throw at this Replace
                    // call.
                    strHelp = strHelp.Replace(" ", "");
                    // Only an exact length of 10 is accepted, and the code is then the last two
                    // characters. For "ABCDEFGH12", Substring(8, 2) gives "12".
                    if (strHelp.Length == 10)
                    {
                        // The title lookup runs only when a default title is wanted. With bDefault
                        // false, the caller's title is kept but the code is still parsed for the
                        // filter below.
                        if (bDefault)
                        {
                            // The arguments are the language, the company code, the type tag
                            // "CTRL_CD_", the two-character code and two null values. The result
                            // is cast straight to DataTable.
                            DataTable dt = (DataTable)IGlobal.IMFrame.Invoke("USP_SYZ9000_CONDITION_TITLE_SELECT", new object[] { IGlobal.GlobalConfig.CApplication.Language, IGlobal.InfoCompany.CompanyCode, "CTRL_CD_", strHelp.Substring(8, 2), null, null });

                            // Only the first returned row is used. Any further rows are ignored.
                            if (dt.Rows.Count > 0)
                            {
                                Item.strTitle = dt.Rows[0][CL("CTRL_NM")].ToString();
                            }
                            else
                            {
                                // An empty result still produces an item, with the placeholder
                                // "????" as its title, so the input appears even when no name was
                                // found.
                                Item.strTitle = "????";
                            }
                        }

                        Item.iCodeLength = 3;
                        Item.bHelp = true;
                        Item.ctrlType = enum_ControlType.L_Text_Button_Text;
                        Item.helpID = CODEHELP_DEF.SYSCODE;
                        // Single quotes in the code are doubled before being placed in the
                        // literal. For example, a code of 1' becomes CTRL_CD = '1'''.
                        Item.strWhereClause = string.Format("CTRL_CD = '{0}'", strHelp.Substring(8, 2).Replace("'", "''"));
                    }
                    // If the compacted length is not 10, the item leaves this case with only the
                    // common fields set. The title stays as the caller passed it, and no length,
                    // control or lookup is set.
                    break;
                case enum_ItemType.ACCT_CD:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1040, "계정과목");

                    Item.iCodeLength = 8;
                    Item.bHelp = true;
                    Item.ctrlType = enum_ControlType.L_Text_Button_Text;
                    Item.helpID = CODEHELP_DEF.ACCT;
                    break;
                case enum_ItemType.VACTD_CD:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1039, "관리항목");

                    Item.iCodeLength = 2;
                    Item.bHelp = true;
                    Item.ctrlType = enum_ControlType.L_Text_Button_Text;
                    Item.helpID = CODEHELP_DEF.SYS_CTRL_H;
                    // MODULE_CD IN ('A', 'S') narrows the shared SYS_CTRL_H lookup for VACTD_CD,
                    // where CTRL_CD uses MODULE_CD 'H'.
                    Item.strWhereClause = "MODULE_CD IN ( 'A', 'S' )";
                    break;
                case enum_ItemType.VACTD_CD_:
                    strHelp = strHelp.Replace(" ", "");
                    // VACTD_CD_ needs exactly 11 characters after spaces are removed, and its code
                    // is the last two, from Substring(9, 2). For example, "ABCDEFGHI34" gives
                    // "34".
                    if (strHelp.Length == 11)
                    {
                        if (bDefault)
                        {
                            // This is the same title procedure as CTRL_CD_, called with the type
                            // tag "VACTD_CD_" so the lookup key differs.
                            DataTable dt = (DataTable)IGlobal.IMFrame.Invoke("USP_SYZ9000_CONDITION_TITLE_SELECT", new object[] { IGlobal.GlobalConfig.CApplication.Language, IGlobal.InfoCompany.CompanyCode, "VACTD_CD_", strHelp.Substring(9, 2), null, null });

                            if (dt.Rows.Count > 0)
                            {
                                Item.strTitle = dt.Rows[0][CL("CTRL_NM")].ToString();
                            }
                            else
                            {
                                Item.strTitle = "????";
                            }
                        }

                        Item.iCodeLength = 3;
                        Item.bHelp = true;
                        Item.ctrlType = enum_ControlType.L_Text_Button_Text;
                        Item.helpID = CODEHELP_DEF.VACTD;
                        // Among the three help-string types, only VACTD_CD_ also stores the
                        // extracted code in strCode2, in addition to embedding it in the filter.
                        Item.strCode2 = strHelp.Substring(9, 2);
                        Item.strWhereClause = string.Format("CTRL_CD = '{0}'", strHelp.Substring(9, 2).Replace("'", "''"));
                    }
                    break;
                case enum_ItemType.MGM_CD_:
                    strHelp = strHelp.Replace(" ", "");
                    // MGM_CD_ needs exactly 9 characters, and its code comes from Substring(7, 2).
                    // Again this is the last two characters, e.g. "ABCDEFG56" gives "56".
                    if (strHelp.Length == 9)
                    {
                        if (bDefault)
                        {
                            DataTable dt = (DataTable)IGlobal.IMFrame.Invoke("USP_SYZ9000_CONDITION_TITLE_SELECT", new object[] { IGlobal.GlobalConfig.CApplication.Language, IGlobal.InfoCompany.CompanyCode, "MGM_CD_", strHelp.Substring(7, 2), null, null });

                            if (dt.Rows.Count > 0)
                            {
                                Item.strTitle = dt.Rows[0][CL("CTRL_NM")].ToString();
                            }
                            else
                            {
                                Item.strTitle = "????";
                            }
                        }

                        // The code length here is 10, while the other two help-string types use 3.
                        Item.iCodeLength = 10;
                        Item.bHelp = true;
                        Item.ctrlType = enum_ControlType.L_Text_Button_Text;
                        Item.helpID = CODEHELP_DEF.SYS_MGM;
                        // As in the other help-string cases, quote doubling keeps a quote in the
                        // code inside the literal.
                        Item.strWhereClause = string.Format("CTRL_CD = '{0}'", strHelp.Substring(7, 2).Replace("'", "''"));
                    }
                    // An MGM_CD_ help string that does not compact to 9 characters leaves the item
                    // with only the common fields set, as in the other two help-string cases.
                    break;
                case enum_ItemType.PLN_CD:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1041, "실적담당");

                    Item.iCodeLength = 5;
                    Item.bHelp = true;
                    Item.ctrlType = enum_ControlType.L_Text_Button_Text;
                    Item.helpID = CODEHELP_DEF.EMP_PLN_NO;
                    break;
                case enum_ItemType.PLNS_CD:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1042, "담당그룹");

                    Item.iCodeLength = 5;
                    Item.bHelp = true;
                    Item.ctrlType = enum_ControlType.L_Text_Button_Text;
                    Item.helpID = CODEHELP_DEF.SYS_PLNS;
                    break;
                case enum_ItemType.CHASU:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1012, "차수");

                    Item.iCodeLength = 3;
                    Item.bHelp = true;
                    Item.ctrlType = enum_ControlType.L_Text_Button_Text;
                    // CHASU uses the STATUS lookup with a code length of 3.
                    Item.helpID = CODEHELP_DEF.STATUS;
                    break;
                case enum_ItemType.CITEM_CD:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1043, "고객품목");

                    Item.iCodeLength = 30;
                    Item.bHelp = true;
                    Item.ctrlType = enum_ControlType.L_Text_Button_Text;
                    Item.helpID = CODEHELP_DEF.CITEM;
                    // CITEM_CD depends on TR_CD in the same way SHIP_CD does.
                    Item.RelationParent = new enum_ItemType[] { enum_ItemType.TR_CD };
                    break;
                case enum_ItemType.SO_NB:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1044, "수주번호");

                    Item.iCodeLength = 12;
                    Item.bHelp = true;
                    // SO_NB has a lookup but uses the L_Text_Button control, like LOT_NB_INV, not
                    // the three-part control.
                    Item.ctrlType = enum_ControlType.L_Text_Button;
                    Item.helpID = CODEHELP_DEF.SO;
                    break;
                case enum_ItemType.SO_SQ:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1045, "수주항번");

                    Item.iCodeLength = 5;
                    // Setting this to false repeats the starting value. SO_SQ is a plain numeric
                    // entry with no lookup.
                    Item.bHelp = false;
                    Item.ctrlType = enum_ControlType.L_CurrencyText;
                    break;
                case enum_ItemType.LAS_ASBAD_CD:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1046, "고장원인");

                    Item.iCodeLength = 12;
                    Item.bHelp = true;
                    Item.ctrlType = enum_ControlType.L_Text_Button_Text;
                    Item.helpID = CODEHELP_DEF.LAS_ASBAD;
                    break;
                case enum_ItemType.LAS_SYMP_CD:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1047, "증상");

                    Item.iCodeLength = 12;
                    Item.bHelp = true;
                    Item.ctrlType = enum_ControlType.L_Text_Button_Text;
                    Item.helpID = CODEHELP_DEF.LAS_SYMP;
                    break;
                case enum_ItemType.LAS_MANA_CD:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1048, "조치내역");

                    Item.iCodeLength = 12;
                    Item.bHelp = true;
                    Item.ctrlType = enum_ControlType.L_Text_Button_Text;
                    Item.helpID = CODEHELP_DEF.LAS_MANA;
                    break;

                case enum_ItemType.TR_FG:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1049, "거래구분");

                    Item.iCodeLength = 1;
                    // Combo items have length 1 and no helpID. Their choices are identified by
                    // strFlagName, which is set to a fixed key in each combo case.
                    Item.ctrlType = enum_ControlType.L_Combo;
                    // The flag key for TR_FG is "SO_FG". The key and the item type name differ
                    // only in this combo case.
                    Item.strFlagName = "SO_FG";
                    break;
                case enum_ItemType.VAT_FG:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1050, "과세구분");

                    Item.iCodeLength = 1;
                    Item.ctrlType = enum_ControlType.L_Combo;
                    Item.strFlagName = "VAT_FG";
                    break;
                case enum_ItemType.ACCT_FG:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1051, "계정구분");

                    Item.iCodeLength = 1;
                    Item.ctrlType = enum_ControlType.L_Combo;
                    Item.strFlagName = "ACCT_FG";
                    break;
                case enum_ItemType.ODR_FG:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1052, "조달구분");

                    Item.iCodeLength = 1;
                    Item.ctrlType = enum_ControlType.L_Combo;
                    Item.strFlagName = "ODR_FG";
                    break;
                case enum_ItemType.SUNGIN_FG:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1053, "승인여부");

                    Item.iCodeLength = 1;
                    Item.ctrlType = enum_ControlType.L_Combo;
                    Item.strFlagName = "SUNGIN_FG";
                    break;
                case enum_ItemType.USE_YN:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1054, "사용여부");

                    Item.iCodeLength = 1;
                    Item.ctrlType = enum_ControlType.L_Combo;
                    Item.strFlagName = "USE_YN";
                    break;
                case enum_ItemType.EXPIRE_YN:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1055, "마감여부");

                    Item.iCodeLength = 1;
                    Item.ctrlType = enum_ControlType.L_Combo;
                    Item.strFlagName = "EXPIRE_YN";
                    break;
                case enum_ItemType.DOC_FG:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1056, "작업구분");

                    Item.iCodeLength = 1;
                    Item.ctrlType = enum_ControlType.L_Combo;
                    Item.strFlagName = "DOC_FG";
                    break;
                case enum_ItemType.QC_FG:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1057, "검사구분");

                    Item.iCodeLength = 1;
                    Item.ctrlType = enum_ControlType.L_Combo;
                    Item.strFlagName = "QC_FG";
                    break;
                case enum_ItemType.SUB_TP:
                    if (bDefault)
                        Item.strTitle = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1058, "실적구분");

                    Item.iCodeLength = 1;
                    Item.ctrlType = enum_ControlType.L_Combo;
                    Item.strFlagName = "SUB_TP";
                    break;
                case enum_ItemType.STRING:
                    if (bDefault)
                        Item.strTitle = "STRING";

                    // A free-text input uses length 60, with no mask and no lookup.
                    Item.iCodeLength = 60;
                    Item.ctrlType = enum_ControlType.L_Text;
                    break;
                case enum_ItemType.NUMERIC:
                    if (bDefault)
                        Item.strTitle = "NUMERIC";

                    // A numeric input uses length 17 and the currency-style control used by SO_SQ.
                    Item.iCodeLength = 17;
                    Item.ctrlType = enum_ControlType.L_CurrencyText;
                    break;
                case enum_ItemType.QUERY:
                    if (bDefault)
                        Item.strTitle = "";

                    Item.iCodeLength = 30;
                    Item.bHelp = true;
                    Item.ctrlType = enum_ControlType.L_Text_Button_Text;
                    // QUERY reuses the INV lookup and is the only case that copies strQuery into
                    // the item.
                    Item.helpID = CODEHELP_DEF.INV;
                    Item.strQuery = strQuery;
                    break;
                default:
                    if (bDefault)
                        Item.strTitle = "";

                    // Unlisted types get length 0 and the base control type, with no lookup, mask
                    // or filter.
                    Item.iCodeLength = 0;
                    Item.ctrlType = enum_ControlType.L_Base;
                    break;
            }

            // The result is returned even when a help-string case rejected its input, so callers
            // cannot tell a rejected item from a valid one by the return value alone.
            return Item;
        }
	}
}
