/*
 * Supports SYZ9000 with query preparation, per-column setting lookups, chart building and Tab
 * navigation between grids. GetQUERY fills tokens in a query text with values read from the
 * m_oCondition controls, or with empty values and an always-false WHERE when only the column
 * layout is wanted. Column settings live in comma-separated index or text lists held in m_str
 * fields, and each lookup re-parses its list on every call. For charts, GetChartDataTable groups
 * rows on the series or x-point column named by those lists and totals the value columns, and
 * SetChart1Setting binds that table to chartF1 with labels from GetFieldName. TabMoveGridMove
 * accepts only Tab and Shift+Tab and uses TabMoveGridGetNextControl to pick the next usable grid,
 * wrapping around the list.
 */
using Selneza.Asp.Pages.Common;
using Selneza.Asp.Windows.Base;
using Selneza.Asp.Windows.Base.Events;
using Selneza.Asp.Windows.BpControls;
using Selneza.Asp.Windows.Charts.ChartFX2.Binding;
using Selneza.Asp.Windows.Forms;
using Selneza.Asp.Windows.OneControls;
using Selneza.Asp.Windows.OneControls.FlexGrids;
using Selneza.Asp.Windows.OneControls.OneGrids;
using Selneza.BCL.Util;
using Selneza.BCL.Windows.Controls;
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Selneza.Asp.Pages.Sys
{
    public partial class SYZ9000 : PageBase
    {
        #region 쿼리수정 함수

        /// <summary>
        /// Doubles each single quote so the value can sit inside a SQL string literal, e.g. it's
        /// becomes it''s. Null passes through as null, and the callers' concatenation then turns it
        /// into the empty literal " N''".
        /// </summary>
        static string EscapeQuote(string strValue)
        {
            return strValue == null ? null : strValue.Replace("'", "''");
        }

        /// <summary>
        /// Turns free text into a number literal for the query. Null becomes "", DecParse gives 0
        /// for anything it cannot parse, and the invariant culture forces '.' as the decimal
        /// separator, so "12.50" gives "12.50" and "abc" gives "0".
        /// </summary>
        static string ToNumericLiteral(string strValue)
        {
            return DecParse(strValue ?? "").ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// With bIsRetrieve true, colon tokens receive quoted SQL literals and at-sign tokens
        /// receive the bare value. With false, every token receives an empty or zero value and
        /// WHERE gains an always-false test, so the query returns its columns but no rows.
        /// </summary>
        string GetQUERY(string strQUERY, bool bIsRetrieve)
        {
            ////////////////////////////////////////////
            //	     0x3A 0x5B은 :[
            //	     0x40 0x5B은 @[
            //	     0x5D는 ]
            ////////////////////////////////////////////

            if (bIsRetrieve)
            {
                // The fixed tokens 00, 99 and GI are replaced before the condition loop runs, so a
                // condition item numbered 0 or 99 finds nothing left to replace in its own token.
                strQUERY = strQUERY.Replace(":[00]", "'" + IGlobal.InfoCompany.CompanyCode + "'");
                strQUERY = strQUERY.Replace(":[99]", "'" + IGlobal.InfoCompany.FDate + "'");
                strQUERY = strQUERY.Replace(":[GI]", IGlobal.InfoCompany.NGisu);
                strQUERY = strQUERY.Replace("@[00]", IGlobal.InfoCompany.CompanyCode);
                strQUERY = strQUERY.Replace("@[99]", IGlobal.InfoCompany.FDate);
                strQUERY = strQUERY.Replace("@[GI]", IGlobal.InfoCompany.NGisu);
            }
            else
            {
                strQUERY = strQUERY.Replace(":[00]", "''");
                strQUERY = strQUERY.Replace(":[99]", "''");
                strQUERY = strQUERY.Replace(":[GI]", "0");
                // String.Replace matches every occurrence of the text WHERE, and each one gains
                // the 1 = 0 test, so the statement stays valid but yields no rows.
                strQUERY = strQUERY.Replace("WHERE", "WHERE 1 = 0 AND");
                strQUERY = strQUERY.Replace("@[00]", "");
                strQUERY = strQUERY.Replace("@[99]", "");
                strQUERY = strQUERY.Replace("@[GI]", "0");
                strQUERY = strQUERY.Replace("@WHERE", "WHERE 1 = 0 AND");
            }

            // The loop walks m_oCondition by index and reads m_Condition_Item at the same index,
            // so the two arrays must stay parallel and m_Condition_Item must be at least as long.
            // An item with iItem 3 produces the tokens ":[03]" and "@[03]"; "{0:00}" pads to two
            // digits, so numbers above 99 give three digits.
            for (int i = 0; i < m_oCondition.Length; i++)
            {
                string strItem = string.Format(":[{0:00}]", m_Condition_Item[i].iItem);
                string strItem_Run = string.Format("@[{0:00}]", m_Condition_Item[i].iItem);

                if (bIsRetrieve)
                {
                    // Each branch casts the control to its type to read its text. A control type
                    // that matches no branch leaves its tokens in the query unchanged.
                    if (m_Condition_Item[i].ctrlType == enum_ControlType.L_Combo)
                    {
                        // The colon form becomes a Unicode SQL literal with its quotes doubled,
                        // e.g. it's becomes  N'it''s'. The at-sign form gets only the escaped text
                        // and relies on any quotes written in the query itself.
                        strQUERY = strQUERY.Replace(strItem, " N'" + EscapeQuote(((L_Combo)m_oCondition[i]).SelectedValue) + "'");
                        strQUERY = strQUERY.Replace(strItem_Run, EscapeQuote(((L_Combo)m_oCondition[i]).SelectedValue));
                    }
                    else if (m_Condition_Item[i].ctrlType == enum_ControlType.L_CurrencyText)
                    { 
                        // Currency values go in unquoted as a plain number, and an unparsable
                        // entry becomes 0.
                        strQUERY = strQUERY.Replace(strItem, ToNumericLiteral(((L_CurrencyText)m_oCondition[i]).AControl.Text));
                        strQUERY = strQUERY.Replace(strItem_Run, ToNumericLiteral(((L_CurrencyText)m_oCondition[i]).AControl.Text));
                    }
                    else if (m_Condition_Item[i].ctrlType == enum_ControlType.L_Date)
                    {
                        strQUERY = strQUERY.Replace(strItem, " N'" + EscapeQuote(((L_Date)m_oCondition[i]).AControl.Text) + "'");
                        strQUERY = strQUERY.Replace(strItem_Run, EscapeQuote(((L_Date)m_oCondition[i]).AControl.Text));
                    }
                    else if (m_Condition_Item[i].ctrlType == enum_ControlType.L_Mask)
                    {
                        strQUERY = strQUERY.Replace(strItem, " N'" + EscapeQuote(((L_Mask)m_oCondition[i]).AControl.Text) + "'");
                        strQUERY = strQUERY.Replace(strItem_Run, EscapeQuote(((L_Mask)m_oCondition[i]).AControl.Text));
                    }
                    else if (m_Condition_Item[i].ctrlType == enum_ControlType.L_Text)
                    {
                        strQUERY = strQUERY.Replace(strItem, " N'" + EscapeQuote(((L_Text)m_oCondition[i]).AControl.Text) + "'");
                        strQUERY = strQUERY.Replace(strItem_Run, EscapeQuote(((L_Text)m_oCondition[i]).AControl.Text));
                    }
                    else if (m_Condition_Item[i].ctrlType == enum_ControlType.L_Text_Button)
                    {
                        strQUERY = strQUERY.Replace(strItem, " N'" + EscapeQuote(((L_Text_Button)m_oCondition[i]).AControl.Text) + "'");
                        strQUERY = strQUERY.Replace(strItem_Run, EscapeQuote(((L_Text_Button)m_oCondition[i]).AControl.Text));
                    }
                    else if (m_Condition_Item[i].ctrlType == enum_ControlType.L_Text_Button_Text)
                    {
                        // CHASU items are inserted as numbers rather than string literals,
                        // matching the zero they get when not retrieving.
                        if (m_Condition_Item[i].ItemType == enum_ItemType.CHASU)
                        {
                            strQUERY = strQUERY.Replace(strItem, ToNumericLiteral(((L_Text_Button_Text)m_oCondition[i]).AControl.Text));
                            strQUERY = strQUERY.Replace(strItem_Run, ToNumericLiteral(((L_Text_Button_Text)m_oCondition[i]).AControl.Text));
                        }
                        else
                        {
                            strQUERY = strQUERY.Replace(strItem, " N'" + EscapeQuote(((L_Text_Button_Text)m_oCondition[i]).AControl.Text) + "'");
                            strQUERY = strQUERY.Replace(strItem_Run, EscapeQuote(((L_Text_Button_Text)m_oCondition[i]).AControl.Text));
                        }
                    }
                }
                else
                {
                    // Without retrieval only the item type matters. NUMERIC and CHASU get 0 and
                    // everything else gets an empty value, which keeps the query syntactically
                    // valid.
                    if (m_Condition_Item[i].ItemType == enum_ItemType.NUMERIC || m_Condition_Item[i].ItemType == enum_ItemType.CHASU)
                    {
                        strQUERY = strQUERY.Replace(strItem, "0");
                        strQUERY = strQUERY.Replace(strItem_Run, "0");
                    }
                    else
                    {
                        strQUERY = strQUERY.Replace(strItem, " N''");
                        strQUERY = strQUERY.Replace(strItem_Run, "");
                    }
                }
            }

            return strQUERY;
        }
        #endregion
     


        /// <summary>
        /// Reports whether col appears in m_strGROUPFields, a comma-separated list of column
        /// indexes. The loop consumes each entry up to a comma, and the text after the last comma
        /// is checked separately. For "1,4,7" and col 4, the first pass parses "1", the second
        /// parses "4" and returns true, while col 7 is matched by the tail check. An empty list or
        /// a trailing comma falls through to false. Entries must parse as integers; int.Parse
        /// allows surrounding spaces but throws on an empty entry between commas.
        /// </summary>
        bool IsGROUPField(int col)
        {
            int nFrom = 0;
            int nTo = 0;

            while (true)
            {
                nTo = m_strGROUPFields.IndexOf(",", nFrom);
                // IndexOf gives -1 once no comma remains. A comma at position 0 also stops the
                // loop, leaving the whole text to the tail check.
                if (nTo < 1)
                    break;
                if ((int.Parse(m_strGROUPFields.Substring(nFrom, nTo - nFrom)) == col))
                    return true;
                nFrom = nTo + 1;
            }
            if (m_strGROUPFields.Length - nFrom > 0)
                if ((int.Parse(m_strGROUPFields.Substring(nFrom, m_strGROUPFields.Length - nFrom))) == col)
                    return true;

            return false;
        }

        /// <summary>
        /// Same list scan as IsGROUPField, over m_strSUMFields.
        /// </summary>
        bool IsSUMField(int col)
        {
            int nFrom = 0;
            int nTo = 0;

            while (true)
            {
                nTo = m_strSUMFields.IndexOf(",", nFrom);
                if (nTo < 1)
                    break;
                if ((int.Parse(m_strSUMFields.Substring(nFrom, nTo - nFrom)) == col))
                    return true;
                nFrom = nTo + 1;
            }
            if (m_strSUMFields.Length - nFrom > 0)
                if ((int.Parse(m_strSUMFields.Substring(nFrom, m_strSUMFields.Length - nFrom))) == col)
                    return true;

            return false;
        }

        /// <summary>
        /// Returns the trimmed col-th entry (zero-based) of the comma-separated m_strTITLEs; for
        /// "Code, Name ,Amt", col 1 gives "Name". When the list has fewer entries, it falls back to
        /// the ToString of column col of m_dtOriginData, and to "" when that table is null. Titles
        /// therefore cannot contain commas.
        /// </summary>
        string GetFieldName(int col)
        {
            string strName = "";
            int nFrom = 0;
            int nTo = 0;
            int nOrder = -1;

            while (true)
            {
                nTo = m_strTITLEs.IndexOf(",", nFrom);
                if (nTo < 1)
                    break;
                // nOrder counts the entries seen so far and starts from -1, so the first entry is
                // 0.
                nOrder++;
                if (nOrder == col)
                {
                    strName = m_strTITLEs.Substring(nFrom, nTo - nFrom);
                    strName = strName.TrimStart();
                    strName = strName.TrimEnd();
                    
                    return strName;
                }
                nFrom = nTo + 1;
            }

            if (m_strTITLEs.Length - nFrom > 0)
            {
                nOrder++;
                if (nOrder == col)
                {
                    strName = m_strTITLEs.Substring(nFrom, m_strTITLEs.Length - nFrom);
                    strName = strName.TrimStart();
                    strName = strName.TrimEnd();

                    return strName;
                }
            }
            // The fallback indexes Columns directly, so col must be below the table's column
            // count.
            if (m_dtOriginData != null)
                strName = m_dtOriginData.Columns[col].ToString();

            return strName;
        }

        /// <summary>
        /// 필드 Length 가져오기
        /// </summary>
        /// <param name="col"></param>
        /// <returns></returns>
        int GetFieldLength(int col)
        {
            // Walks m_strLENGTHs the same way GetFieldName walks the titles and parses the col-th
            // entry. -1 means the list has no entry at that position, while a non-numeric entry
            // makes int.Parse throw.
            string strLength = "";
            int nFrom = 0;
            int nTo = 0;
            int nOrder = -1;

            while (true)
            {
                nTo = m_strLENGTHs.IndexOf(",", nFrom);
                if (nTo < 1)
                    break;
                nOrder++;
                if (nOrder == col)
                {
                    strLength = m_strLENGTHs.Substring(nFrom, nTo - nFrom);
                    strLength = strLength.TrimStart();
                    strLength = strLength.TrimEnd();

                    return int.Parse(strLength);
                }
                nFrom = nTo + 1;
            }

            if (m_strLENGTHs.Length - nFrom > 0)
            {
                nOrder++;
                if (nOrder == col)
                {
                    strLength = m_strLENGTHs.Substring(nFrom, m_strLENGTHs.Length - nFrom);
                    strLength = strLength.TrimStart();
                    strLength = strLength.TrimEnd();

                    return int.Parse(strLength);
                }
            }

            return -1;
        }

        /// <summary>
        /// Checks col against one of seven lists chosen by a two-digit code. Any other code, or an
        /// empty chosen list, returns false before any parsing.
        /// </summary>
        bool IsCtr_nb_XXField(int col, string strXX)
        {
            int nFrom = 0;
            int nTo = 0;
            string strCtr_nb_XXFields = "";

            switch (strXX)
            {
                case "02":
                    strCtr_nb_XXFields = m_strCTR_NB_02s;
                    break;
                case "03":
                    strCtr_nb_XXFields = m_strCTR_NB_03s;
                    break;
                case "04":
                    strCtr_nb_XXFields = m_strCTR_NB_04s;
                    break;
                case "05":
                    strCtr_nb_XXFields = m_strCTR_NB_05s;
                    break;
                case "06":
                    strCtr_nb_XXFields = m_strCTR_NB_06s;
                    break;
                case "07":
                    strCtr_nb_XXFields = m_strCTR_NB_07s;
                    break;
                case "08":
                    strCtr_nb_XXFields = m_strCTR_NB_08s;
                    break;
                default:
                    return false;
            }

            if (strCtr_nb_XXFields.Length == 0)
                return false;

            while (true)
            {
                nTo = strCtr_nb_XXFields.IndexOf(",", nFrom);
                if (nTo < 1)
                    break;
                if ((int.Parse(strCtr_nb_XXFields.Substring(nFrom, nTo - nFrom)) == col))
                    return true;
                nFrom = nTo + 1;
            }
            if (strCtr_nb_XXFields.Length - nFrom > 0)
                if ((int.Parse(strCtr_nb_XXFields.Substring(nFrom, strCtr_nb_XXFields.Length - nFrom))) == col)
                    return true;

            return false;
        }

        /// <summary>
        /// Tries the codes "02" to "08" in order and returns the first whose list holds col, so a
        /// column listed under several codes reports the lowest code. "" means no list holds it.
        /// </summary>
        string GetCtr_nb_XX(int col)
        {
            if (IsCtr_nb_XXField(col, "02"))
                return "02";
            else if (IsCtr_nb_XXField(col, "03"))
                return "03";
            else if (IsCtr_nb_XXField(col, "04"))
                return "04";
            else if (IsCtr_nb_XXField(col, "05"))
                return "05";
            else if (IsCtr_nb_XXField(col, "06"))
                return "06";
            else if (IsCtr_nb_XXField(col, "07"))
                return "07";
            else if (IsCtr_nb_XXField(col, "08"))
                return "08";

            return "";
        }

        /// <summary>
        /// Same list scan as IsGROUPField, over m_strDATEMASKs.
        /// </summary>
        bool IsDATEMASKField(int col)
        {
            int nFrom = 0;
            int nTo = 0;

            while (true)
            {
                nTo = m_strDATEMASKs.IndexOf(",", nFrom);
                if (nTo < 1)
                    break;
                if ((int.Parse(m_strDATEMASKs.Substring(nFrom, nTo - nFrom)) == col))
                    return true;
                nFrom = nTo + 1;
            }
            if (m_strDATEMASKs.Length - nFrom > 0)
                if ((int.Parse(m_strDATEMASKs.Substring(nFrom, m_strDATEMASKs.Length - nFrom))) == col)
                    return true;

            return false;
        }

        /// <summary>
        /// Same list scan as IsGROUPField, over m_strZERO2NULLs.
        /// </summary>
        bool IsZERO2NULLField(int col)
        {
            int nFrom = 0;
            int nTo = 0;

            while (true)
            {
                nTo = m_strZERO2NULLs.IndexOf(",", nFrom);
                if (nTo < 1)
                    break;
                if ((int.Parse(m_strZERO2NULLs.Substring(nFrom, nTo - nFrom)) == col))
                    return true;
                nFrom = nTo + 1;
            }
            if (m_strZERO2NULLs.Length - nFrom > 0)
                if ((int.Parse(m_strZERO2NULLs.Substring(nFrom, m_strZERO2NULLs.Length - nFrom))) == col)
                    return true;

            return false;
        }

        #region ****차트 처리 함수****

        /// <summary>
        /// Same list scan as IsGROUPField, over m_strCROSSTABSERIES.
        /// </summary>
        bool IsCROSSTABSERIESField(int col)
        {
            int nFrom = 0;
            int nTo = 0;

            while (true)
            {
                nTo = m_strCROSSTABSERIES.IndexOf(",", nFrom);
                if (nTo < 1)
                    break;
                if ((int.Parse(m_strCROSSTABSERIES.Substring(nFrom, nTo - nFrom)) == col))
                    return true;
                nFrom = nTo + 1;
            }
            if (m_strCROSSTABSERIES.Length - nFrom > 0)
                if ((int.Parse(m_strCROSSTABSERIES.Substring(nFrom, m_strCROSSTABSERIES.Length - nFrom))) == col)
                    return true;

            return false;
        }

        /// <summary>
        /// Same list scan as IsGROUPField, over m_strCROSSTABVALUES.
        /// </summary>
        bool IsCROSSTABVALUESField(int col)
        {
            int nFrom = 0;
            int nTo = 0;

            while (true)
            {
                nTo = m_strCROSSTABVALUES.IndexOf(",", nFrom);
                if (nTo < 1)
                    break;
                if ((int.Parse(m_strCROSSTABVALUES.Substring(nFrom, nTo - nFrom)) == col))
                    return true;
                nFrom = nTo + 1;
            }
            if (m_strCROSSTABVALUES.Length - nFrom > 0)
                if ((int.Parse(m_strCROSSTABVALUES.Substring(nFrom, m_strCROSSTABVALUES.Length - nFrom))) == col)
                    return true;

            return false;
        }

        /// <summary>
        /// Builds an array from m_strCROSSTABVALUES in two passes. The first counts the
        /// non-negative entries to size the array, and the second parses them again and fills the
        /// array in list order. Negative entries are skipped, so "2,-1,5" gives {2, 5}, and an
        /// empty list gives an empty array.
        /// </summary>
        int[] GetCROSSTABVALUESFields()
        {
            int nFrom = 0, nTo = 0, nCount = 0, nIndex = 0;

            while (true)
            {
                nTo = m_strCROSSTABVALUES.IndexOf(",", nFrom);
                if (nTo < 1)
                    break;
                if (int.Parse(m_strCROSSTABVALUES.Substring(nFrom, nTo - nFrom)) >= 0)
                    nCount++;
                nFrom = nTo + 1;
            }
            if (m_strCROSSTABVALUES.Length - nFrom > 0)
                if (int.Parse(m_strCROSSTABVALUES.Substring(nFrom, m_strCROSSTABVALUES.Length - nFrom)) >= 0)
                    nCount++;

            var arrCol = new int[nCount];

            nFrom = 0;
            while (true)
            {
                nTo = m_strCROSSTABVALUES.IndexOf(",", nFrom);
                if (nTo < 1)
                    break;
                if (int.Parse(m_strCROSSTABVALUES.Substring(nFrom, nTo - nFrom)) >= 0)
                    arrCol[nIndex++] = int.Parse(m_strCROSSTABVALUES.Substring(nFrom, nTo - nFrom));
                nFrom = nTo + 1;
            }
            if (m_strCROSSTABVALUES.Length - nFrom > 0)
                if (int.Parse(m_strCROSSTABVALUES.Substring(nFrom, m_strCROSSTABVALUES.Length - nFrom)) >= 0)
                    arrCol[nIndex++] = int.Parse(m_strCROSSTABVALUES.Substring(nFrom, m_strCROSSTABVALUES.Length - nFrom));

            return arrCol;
        }

        /// <summary>
        /// Same list scan as IsGROUPField, over m_strCHARTSERIES.
        /// </summary>
        bool IsCHARTSERIESField(int col)
        {
            int nFrom = 0;
            int nTo = 0;

            while (true)
            {
                nTo = m_strCHARTSERIES.IndexOf(",", nFrom);
                if (nTo < 1)
                    break;
                if ((int.Parse(m_strCHARTSERIES.Substring(nFrom, nTo - nFrom)) == col))
                    return true;
                nFrom = nTo + 1;
            }
            if (m_strCHARTSERIES.Length - nFrom > 0)
                if ((int.Parse(m_strCHARTSERIES.Substring(nFrom, m_strCHARTSERIES.Length - nFrom))) == col)
                    return true;

            return false;
        }

        /// <summary>
        /// Same list scan as IsGROUPField, over m_strCHARTXPOINT.
        /// </summary>
        bool IsCHARTXPOINTField(int col)
        {
            int nFrom = 0;
            int nTo = 0;

            while (true)
            {
                nTo = m_strCHARTXPOINT.IndexOf(",", nFrom);
                if (nTo < 1)
                    break;
                if ((int.Parse(m_strCHARTXPOINT.Substring(nFrom, nTo - nFrom)) == col))
                    return true;
                nFrom = nTo + 1;
            }
            if (m_strCHARTXPOINT.Length - nFrom > 0)
                if ((int.Parse(m_strCHARTXPOINT.Substring(nFrom, m_strCHARTXPOINT.Length - nFrom))) == col)
                    return true;

            return false;
        }

        /// <summary>
        /// Same list scan as IsGROUPField, over m_strCHARTVALUES.
        /// </summary>
        bool IsCHARTVALUESField(int col)
        {
            int nFrom = 0;
            int nTo = 0;

            while (true)
            {
                nTo = m_strCHARTVALUES.IndexOf(",", nFrom);
                if (nTo < 1)
                    break;
                if ((int.Parse(m_strCHARTVALUES.Substring(nFrom, nTo - nFrom)) == col))
                    return true;
                nFrom = nTo + 1;
            }
            if (m_strCHARTVALUES.Length - nFrom > 0)
                if ((int.Parse(m_strCHARTVALUES.Substring(nFrom, m_strCHARTVALUES.Length - nFrom))) == col)
                    return true;

            return false;
        }

        /// <summary>
        /// Returns the last non-negative entry of m_strCHARTSERIES, or -1 when there is none;
        /// "3,-1" gives 3 and "3,6" gives 6. Callers take -1 to mean that no series column is set
        /// and fall back to the x-point column.
        /// </summary>
        int GetCHARTSERIESField()
        {
            int result = -1;

            int nFrom = 0, nTo = 0;

            while (true)
            {
                nTo = m_strCHARTSERIES.IndexOf(",", nFrom);
                if (nTo < 1)
                    break;
                if (int.Parse(m_strCHARTSERIES.Substring(nFrom, nTo - nFrom)) >= 0)
                    result = int.Parse(m_strCHARTSERIES.Substring(nFrom, nTo - nFrom));
                nFrom = nTo + 1;
            }
            if (m_strCHARTSERIES.Length - nFrom > 0)
                if (int.Parse(m_strCHARTSERIES.Substring(nFrom, m_strCHARTSERIES.Length - nFrom)) >= 0)
                    result = int.Parse(m_strCHARTSERIES.Substring(nFrom, m_strCHARTSERIES.Length - nFrom));

            return result;
        }

        /// <summary>
        /// Same rule as GetCHARTSERIESField, over m_strCHARTXPOINT: the last non-negative entry, or
        /// -1.
        /// </summary>
        int GetCHARTXPOINTField()
        {
            int result = -1;

            int nFrom = 0, nTo = 0;

            while (true)
            {
                nTo = m_strCHARTXPOINT.IndexOf(",", nFrom);
                if (nTo < 1)
                    break;
                if (int.Parse(m_strCHARTXPOINT.Substring(nFrom, nTo - nFrom)) >= 0)
                    result = int.Parse(m_strCHARTXPOINT.Substring(nFrom, nTo - nFrom));
                nFrom = nTo + 1;
            }
            if (m_strCHARTXPOINT.Length - nFrom > 0)
                if (int.Parse(m_strCHARTXPOINT.Substring(nFrom, m_strCHARTXPOINT.Length - nFrom)) >= 0)
                    result = int.Parse(m_strCHARTXPOINT.Substring(nFrom, m_strCHARTXPOINT.Length - nFrom));

            return result;
        }

        /// <summary>
        /// Same two-pass build as GetCROSSTABVALUESFields, over m_strCHARTVALUES.
        /// </summary>
        int[] GetCHARTVALUESFields()
        {
            int nFrom = 0, nTo = 0, nCount = 0, nIndex = 0;

            while (true)
            {
                nTo = m_strCHARTVALUES.IndexOf(",", nFrom);
                if (nTo < 1)
                    break;
                if (int.Parse(m_strCHARTVALUES.Substring(nFrom, nTo - nFrom)) >= 0)
                    nCount++;
                nFrom = nTo + 1;
            }
            if (m_strCHARTVALUES.Length - nFrom > 0)
                if (int.Parse(m_strCHARTVALUES.Substring(nFrom, m_strCHARTVALUES.Length - nFrom)) >= 0)
                    nCount++;

            var arrCol = new int[nCount];

            nFrom = 0;
            while (true)
            {
                nTo = m_strCHARTVALUES.IndexOf(",", nFrom);
                if (nTo < 1)
                    break;
                if (int.Parse(m_strCHARTVALUES.Substring(nFrom, nTo - nFrom)) >= 0)
                    arrCol[nIndex++] = int.Parse(m_strCHARTVALUES.Substring(nFrom, nTo - nFrom));
                nFrom = nTo + 1;
            }
            if (m_strCHARTVALUES.Length - nFrom > 0)
                if (int.Parse(m_strCHARTVALUES.Substring(nFrom, m_strCHARTVALUES.Length - nFrom)) >= 0)
                    arrCol[nIndex++] = int.Parse(m_strCHARTVALUES.Substring(nFrom, m_strCHARTVALUES.Length - nFrom));

            return arrCol;
        }

        /// <summary>
        /// Groups dt's rows on one key column: the CHARTSERIES column when it is set, otherwise the
        /// CHARTXPOINT column. The result has the key as column 0, followed by each CHARTVALUES
        /// column. Rows with equal keys merge: Int32 and Decimal columns are added through
        /// EmptyToZero, and other types keep the value that sorts last as a string. For example,
        /// key/amount rows (A,10), (B,5) and (A,3) give A=13 and B=5.
        /// </summary>
        DataTable GetChartDataTable(DataTable dt)
        {
            DataTable dtNew = new DataTable();
            bool bFound = false;
            int nColIndex = GetCHARTSERIESField();
            DataRow newChartRow;

            if (nColIndex == -1)
                nColIndex = GetCHARTXPOINTField();

            // Names and types come from m_dtData while indexes come from dt, so both tables must
            // share the same column order. If neither setting names a column, nColIndex stays -1
            // and the indexer throws.
            dtNew.Columns.Add(m_dtData.Columns[nColIndex].ColumnName, m_dtData.Columns[nColIndex].DataType);

            for (int i = 0; i < dt.Columns.Count; i++)
            {
                // If the key column is also listed as a values column, Columns.Add meets a
                // duplicate name and throws.
                if (IsCHARTVALUESField(i))
                    dtNew.Columns.Add(m_dtData.Columns[i].ColumnName, m_dtData.Columns[i].DataType);
            }
            
            foreach (DataRow dr0 in dt.Rows)
            {
                bFound = false;
                newChartRow = null;
                // Linear search over the groups built so far. Keys are compared with object.Equals
                // on the boxed values, so they must have the same type to match, and DBNull keys
                // group together.
                foreach (DataRow dr1 in dtNew.Rows)
                {
                    if (dr1[0].Equals(dr0[nColIndex]))
                    {
                        bFound = true;
                        newChartRow = dr1;
                        break;
                    }
                }

                if (bFound)
                {
                    // Columns are matched by name. The inner loop starts at 1, so the key column
                    // itself is never aggregated.
                    for (int i0 = 0; i0 < dt.Columns.Count; i0++)
                    {
                        for (int i1 = 1; i1 < dtNew.Columns.Count; i1++)
                        {
                            if (dtNew.Columns[i1].ColumnName.Equals(dt.Columns[i0].ColumnName))
                            {
                                switch (dt.Columns[i0].DataType.FullName)
                                {
                                    case "System.Int32":
                                    case "System.Decimal":
                                        newChartRow[i1] = EmptyToZero(newChartRow[i1]) + EmptyToZero(dr0[i0]);
                                        break;
                                    default:
                                        // CompareTo is culture-sensitive. The incoming value
                                        // replaces the stored one only when its text sorts after
                                        // it.
                                        if (newChartRow[i1].ToString().CompareTo(dr0[i0].ToString()) < 0)
                                            newChartRow[i1] = dr0[i0];
                                        break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A new group's value cells start as DBNull, whose ToString is empty, so the
                    // first row passes through the same aggregation as later rows and any
                    // non-empty string is taken.
                    newChartRow = dtNew.NewRow();
                    newChartRow[0] = dr0[nColIndex];

                    for (int i0 = 0; i0 < dt.Columns.Count; i0++)
                    {
                        for (int i1 = 1; i1 < dtNew.Columns.Count; i1++)
                        {
                            if (dtNew.Columns[i1].ColumnName.Equals(dt.Columns[i0].ColumnName))
                            {
                                switch (dt.Columns[i0].DataType.FullName)
                                {
                                    case "System.Int32":
                                    case "System.Decimal":
                                        newChartRow[i1] = EmptyToZero(newChartRow[i1]) + EmptyToZero(dr0[i0]);
                                        break;
                                    default:
                                        if (newChartRow[i1].ToString().CompareTo(dr0[i0].ToString()) < 0)
                                            newChartRow[i1] = dr0[i0];
                                        break;
                                    }
                            }
                        }
                    }
                    // The row is added only after it has been filled, so the search above finds
                    // each key in exactly one group.
                    dtNew.Rows.Add(newChartRow);
                }
            }

            return dtNew;
        }

        /// <summary>
        /// Binds the table from GetChartDataTable to chartF1. When a series column is set, ByCross
        /// mode uses column 0 as the series, and each remaining column becomes an x-point label and
        /// binding item. Otherwise BySeries mode uses column 0 as the x axis, and each remaining
        /// column becomes a labelled series. Labels come from GetFieldName using the column's
        /// ordinal in m_dtData, so every column name in dt must exist there. Any exception is
        /// reported through ShowError and not rethrown.
        /// </summary>
        void SetChart1Setting(DataTable dt)
        {
            try
            {
                chartF1.InitializeChart(chartF1.Gallery);

                var bIsCross = true;
                int nIndex = GetCHARTSERIESField();
                if (nIndex == -1)
                {
                    nIndex = GetCHARTXPOINTField();
                    bIsCross = false;
                }

                var bindItem = new BindingItemCollection();
                if (bIsCross)
                {//Cross Tab처럼
                    bindItem.BindingMode = BindingMode.ByCross;
                    bindItem.SeriesInfo.ColumnName = dt.Columns[0].ColumnName;
                    for (int i1 = 1; i1 < dt.Columns.Count; i1++)
                    {
                        bindItem.XPointInfo.AddLabel(new string[] { GetFieldName(m_dtData.Columns[dt.Columns[i1].ColumnName].Ordinal) });
                        bindItem.AddItems(new BindingItem(dt.Columns[i1].ColumnName));
                    }
                }
                else
                {
                    bindItem.BindingMode = BindingMode.BySeries;
                    bindItem.XPointInfo.ColumnName = dt.Columns[0].ColumnName;
                    for (int i2 = 1; i2 < dt.Columns.Count; i2++)
                    {
                        bindItem.SeriesInfo.AddLabel(new string[] { GetFieldName(m_dtData.Columns[dt.Columns[i2].ColumnName].Ordinal) });
                        bindItem.AddItems(new BindingItem(dt.Columns[i2].ColumnName));
                    }
                }

                bindItem.DataSource = dt;
                chartF1.DataSourceBinding(bindItem);

                chartF1.ToolBar.Visible = true;
                chartF1.ContextMenus = true;
                chartF1.AxisY.LabelsFormat.CustomFormat = "###,##";
            }
            catch (Exception f)
            {
                IGlobal.IMFrame.ShowError(f);
            }
        }

        #endregion

        /// <summary>
        /// Parses value's ToString with the current culture and returns 0 when it is not a decimal;
        /// under a culture with comma grouping, "1,234.5" gives 1234.5. value must not be null,
        /// since ToString is called on it.
        /// </summary>
        internal static decimal DecParse(object value)
        {
            decimal retVal;
            if (!decimal.TryParse(value.ToString(), out retVal))
            {
                return 0;
            }
            else return retVal;

        }

        /// <summary>
        /// Same as DecParse but for int, whose default parse rejects decimal points and grouping,
        /// so "12.5" and "1,000" both give 0.
        /// </summary>
        internal static int IntParse(object value)
        {
            int retVal;
            if (!int.TryParse(value.ToString(), out retVal))
            {
                return 0;
            }
            else return retVal;
        }

        bool IsEncodedData(string sData)
        {
            try
            {
                if (string.IsNullOrEmpty(sData))
                {
                    return false;
                }
                var nidx = sData.IndexOf("!@");
                if (nidx < 0)
                {
                    return false;
                }
                nidx = sData.IndexOf("@!", nidx + 2);
                if (nidx < 0)
                {
                    return false;
                }
                return true;    //암호화 된 데이타
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        #region TabMoveGridMove
        /// <summary>
        /// Overload that always moves focus to the chosen grid as well as returning it.
        /// </summary>
        public static Control TabMoveGridMove(UIKeyEventArgs keyData, IGridStyle focusedGrid, params Control[] gridList)
        {
            try
            {
                return TabMoveGridMove(keyData, focusedGrid, true, gridList);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// OneGrid나 Enabled 되어있지 않은 그리드는 무시하며,
        /// 리스트 : KeyEventArgs, 포커스가 있의 OneGrid, 필요 FlexGrid나 OneGrid
        ///                   Left    Right
        ///       ----------	---------
        ///       |Grid1   |	|Grid2  |
        ///       ----------	---------
        ///       ----------
        ///       |Grid11  |
        ///       ----------
        /// Left        : (Shift + Tab)
        /// Right/Group : (Tab)
        /// </summary>
        /// <param name="keyData"></param>
        /// <param name="focusedGrid"></param>
        /// <param name="bFocus"></param>
        /// <param name="gridList"></param>
        /// <returns></returns>
        public static Control TabMoveGridMove(UIKeyEventArgs keyData, IGridStyle focusedGrid, bool bFocus, params Control[] gridList)
        {
            try
            {
                // Only Tab or Shift+Tab gets through. The first mask test rejects any other key or
                // modifier bit, such as Ctrl, and the second requires the Tab bits. A null or
                // empty list also gives null.
                if (gridList == null || gridList.Length < 1 || (keyData.Key & ~Keys.Tab & ~Keys.Shift) != 0 || (keyData.Key & Keys.Tab) != Keys.Tab) return null;

                // Counts grids that cannot take focus: a OneGrid when it is disabled or hidden,
                // and a FlexGrid also when it has no rows. Controls of other types are never
                // counted.
                var disabledCount = 0;

                for (var i = 0; i < gridList.Length; i++)
                {
                    if (gridList[i] is OneGrid) { if (!gridList[i].Enabled || !gridList[i].Visible) disabledCount++; }
                    else if (gridList[i] is FlexGrid)
                    {
                        var grid = (FlexGrid)gridList[i];
                        if (!grid.Enabled || !grid.Visible || grid != null && grid.RowCount <= 0) disabledCount++;
                    }
                }

                // When no grid can take focus, null is returned and Cancel stays unset, leaving
                // the key to default handling.
                if (disabledCount >= gridList.Length) return null;

                // Without Shift the search moves forward through the list; with Shift it moves
                // backward.
                var nextControl = TabMoveGridGetNextControl((Control)focusedGrid, ((keyData.Key & Keys.Shift) != Keys.Shift), gridList);

                // Only FlexGrid and OneGrid targets are returned; any other control type yields
                // null.
                if (nextControl != null)
                {
                    if (nextControl is FlexGrid)
                    {
                        var grid = (FlexGrid)nextControl;
                        // Setting Cancel stops default Tab handling once focus has moved. An empty
                        // FlexGrid is still returned but is not focused.
                        if (grid.RowCount > 0) { if (bFocus) { grid.Focus(); keyData.Cancel = true; } }
                    }
                    else if (nextControl is OneGrid) { if (bFocus) { ((OneGrid)nextControl).SetFocusEnabledFirstControl(); keyData.Cancel = true; } }
                    else nextControl = null;
                }

                return nextControl;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        ///<summary>이동할 그리드 컨틀롤을 리턴한다(단, 보여지지 않는 Grid나 속해 있는 행이 없는 Grid는 리턴하지 않음).
        ///서로 다른 그리드를 오른쪽 또는 아래쪽으로 이동하려면 true를, 반대로 왼쪽 또는 위쪽으로 이동 하려면 false를 bNext에 셋팅한다.</summary>
        static Control TabMoveGridGetNextControl(Control focusedControl, bool bNext, params Control[] gridList)
        {
            try
            {
                Control grid = null;

                // Finds focusedControl in the list and takes its neighbour, wrapping around: with
                // three grids, index 2 moving forward gives index 0, and index 0 moving back gives
                // index 2. A neighbour that is disabled, hidden, or a FlexGrid without rows
                // restarts the search from that neighbour in the same direction. For [A, B, C]
                // with focus on A, B disabled and C usable, moving forward yields C; if only A is
                // usable, the search wraps back to A. When focusedControl is not in the list, null
                // is returned.
                for (int i = 0; i < gridList.Length; i++)
                {
                    if (gridList[i].Equals(focusedControl))
                    {
                        grid = gridList[bNext ? (i == gridList.Length - 1 ? 0 : i + 1) : (i > 0 ? i - 1 : gridList.Length - 1)];
                        var fGrid = grid as FlexGrid;

                        if (grid.Enabled && grid.Visible && (fGrid == null || fGrid.RowCount > 0)) break;
                        else
                        {
                            grid = TabMoveGridGetNextControl(grid, bNext, gridList);
                            break;
                        }
                    }
                }

                return grid;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion

        /// <summary>
        /// Disposes the components container only when disposing is true, then always lets the base
        /// class release its resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
