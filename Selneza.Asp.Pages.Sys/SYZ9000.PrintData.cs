/*
 * Fills print data when the page's print helper raises its print event, for a prepared report
 * layout or an automatically generated one. During export preparation it passes the title, remark
 * and each search condition's label and value to the helper and gathers the checked rows, grouped
 * by the checked header rows when the header grid has rows. For a paged list layout it also
 * numbers the pages and works out page subtotals and group totals for each sum column before
 * handing the table over. During export it reformats numeric and date field values, and in
 * automatic mode a generator builds the layout script from the collected title and conditions.
 */
using C1.Win.C1FlexGrid;
using Selneza.Asp.Pages.Common;
using Selneza.Asp.Windows.Base;
using Selneza.Asp.Windows.BpControls;
using Selneza.Asp.Windows.Forms;
using Selneza.Asp.Windows.OneControls;
using Selneza.Asp.Windows.Print;
using Selneza.BCL.Util;
using Selneza.BCL.Windows.Controls;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Selneza.Asp.Pages.Sys
{
    /// <summary> 
    /// SYZ9000에 대한 요약 설명입니다.
    /// </summary>
    public partial class SYZ9000 : PageBase
    {
        /// <summary>
        /// Print event handler for m_prnHelper; its return value reports success, and it returns
        /// false after any caught exception or when the automatic generator yields no script file.
        /// Only EXPORTPREPARE and EXPORTING actions are acted on. It reads page state shared with
        /// the rest of the class: the grids _flexMain, _flexH and _flexD, the data table m_dtData
        /// and the condition arrays.
        /// </summary>
        bool m_prnHelper_OnPrintEventProc(object sender, PrintArgs args)
        {
            // Any exception in either mode is shown to the user and becomes a false return instead
            // of leaving the event.
            try
            {
                // A _PrintFlag of 0 fills a prepared layout, and 1 builds an automatic layout. Any
                // other value does nothing and returns true.
                if(_PrintFlag == 0)
                {
                    // Prepare step: everything the layout needs is pushed to the helper here,
                    // before the EXPORTING calls that adjust single field values.
                    if (args.Action == Selneza.Asp.Windows.Print.PrintActionEnum.EXPORTPREPARE)
                    {
                        // Each item is passed twice: its value under a key with a double @ prefix,
                        // and a caption from GetLangString for the current language under the same
                        // name with a single @ prefix.
                        m_prnHelper.SetStringData("@@TITLE", _flexMain[CL("TITLE_NM")].ToString());
                        m_prnHelper.SetColumnInfo("@TITLE", LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1000, "제목"));

                        m_prnHelper.SetStringData("@@REMARK_DC", _flexMain["REMARK_DC"].ToString());
                        m_prnHelper.SetColumnInfo("@REMARK_DC", LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1001, "비고"));

                        // m_oCondition and m_Condition_Item are parallel arrays in which entry i
                        // of both describes the same search control, and the loop is bounded by
                        // m_oCondition alone. The key pads iItem to two digits, so iItem 3 gives
                        // @@CONDITION_03 and @CONDITION_03; a control of a type not listed in the
                        // switch adds nothing.
                        for (int i = 0; i < m_oCondition.Length; i++)  //조회조건
                        {
                            switch (m_Condition_Item[i].ctrlType)
                            {
                                case enum_ControlType.L_Combo:
                                    // The value is the label, a colon and the combo's shown text,
                                    // so a label Type with text All gives "Type : All".
                                    m_prnHelper.SetStringData("@@CONDITION_" + string.Format("{0:00}", m_Condition_Item[i].iItem)
                                            , string.Format("{0} : {1}", ((L_Combo)m_oCondition[i]).LabelText, ((L_Combo)m_oCondition[i]).AControl.Text));
                                    m_prnHelper.SetColumnInfo("@CONDITION_" + string.Format("{0:00}", m_Condition_Item[i].iItem)
                                            , LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1008, "조회조건 - ") + ((L_Combo)m_oCondition[i]).LabelText);

                                    break;
                                case enum_ControlType.L_CurrencyText:
                                    // Currency and mask controls give their formatted text rather
                                    // than their plain text.
                                    m_prnHelper.SetStringData("@@CONDITION_" + string.Format("{0:00}", m_Condition_Item[i].iItem)
                                            , string.Format("{0} : {1}", ((L_CurrencyText)m_oCondition[i]).LabelText, ((L_CurrencyText)m_oCondition[i]).AControl.FormattedText));
                                    m_prnHelper.SetColumnInfo("@CONDITION_" + string.Format("{0:00}", m_Condition_Item[i].iItem)
                                            , LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1008, "조회조건 - ") + ((L_CurrencyText)m_oCondition[i]).LabelText);
                                    break;
                                case enum_ControlType.L_Date:
                                    m_prnHelper.SetStringData("@@CONDITION_" + string.Format("{0:00}", m_Condition_Item[i].iItem)
                                            , string.Format("{0} : {1}", ((L_Date)m_oCondition[i]).LabelText, ((L_Date)m_oCondition[i]).AControlFormattedText));
                                    m_prnHelper.SetColumnInfo("@CONDITION_" + string.Format("{0:00}", m_Condition_Item[i].iItem)
                                            , LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1008, "조회조건 - ") + ((L_Date)m_oCondition[i]).LabelText);
                                    break;
                                case enum_ControlType.L_Mask:
                                    m_prnHelper.SetStringData("@@CONDITION_" + string.Format("{0:00}", m_Condition_Item[i].iItem)
                                            , string.Format("{0} : {1}", ((L_Mask)m_oCondition[i]).LabelText, ((L_Mask)m_oCondition[i]).AControl.FormattedText));
                                    m_prnHelper.SetColumnInfo("@CONDITION_" + string.Format("{0:00}", m_Condition_Item[i].iItem)
                                            , LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1008, "조회조건 - ") + ((L_Mask)m_oCondition[i]).LabelText);
                                    break;
                                case enum_ControlType.L_Text:
                                    m_prnHelper.SetStringData("@@CONDITION_" + string.Format("{0:00}", m_Condition_Item[i].iItem)
                                            , string.Format("{0} : {1}", ((L_Text)m_oCondition[i]).LabelText, ((L_Text)m_oCondition[i]).AControl.Text));
                                    m_prnHelper.SetColumnInfo("@CONDITION_" + string.Format("{0:00}", m_Condition_Item[i].iItem)
                                            , LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1008, "조회조건 - ") + ((L_Text)m_oCondition[i]).LabelText);
                                    break;
                                case enum_ControlType.L_Text_Button:
                                    m_prnHelper.SetStringData("@@CONDITION_" + string.Format("{0:00}", m_Condition_Item[i].iItem)
                                            , string.Format("{0} : {1}", ((L_Text_Button)m_oCondition[i]).LabelText, ((L_Text_Button)m_oCondition[i]).AControl.Text));
                                    m_prnHelper.SetColumnInfo("@CONDITION_" + string.Format("{0:00}", m_Condition_Item[i].iItem)
                                            , LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1008, "조회조건 - ") + ((L_Text_Button)m_oCondition[i]).LabelText);
                                    break;
                                case enum_ControlType.L_Text_Button_Text:
                                    // This control shows both its text parts after the label,
                                    // separated by a space.
                                    m_prnHelper.SetStringData("@@CONDITION_" + string.Format("{0:00}", m_Condition_Item[i].iItem)
                                            , string.Format("{0} : {1} {2}", ((L_Text_Button_Text)m_oCondition[i]).LabelText, ((L_Text_Button_Text)m_oCondition[i]).AControl.Text
                                                , ((L_Text_Button_Text)m_oCondition[i]).CControl.Text));
                                    m_prnHelper.SetColumnInfo("@CONDITION_" + string.Format("{0:00}", m_Condition_Item[i].iItem)
                                            , LangUtil.GetLangString(Selneza.Asp.Windows.Base.IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1008, "조회조건 - ") + ((L_Text_Button_Text)m_oCondition[i]).LabelText);
                                    break;
                            }
                        }
                        // Work on a copy so the added FILTER_STRING column stays out of m_dtData;
                        // the copy keeps m_dtData's column order with FILTER_STRING appended last,
                        // so column index i means the same in both.
                        DataTable dtData = m_dtData.Copy();
                        dtData.Columns.Add("FILTER_STRING", typeof(System.String));

                        DataTable dts;
                        // With rows in the header grid the output is grouped: each checked header
                        // row selects its matching data rows, and each selected row carries that
                        // header's filter as its group key.
                        if (_flexH.RowCount > 0)
                        {
                            dts = dtData.Clone();
                            // The filter loop below reads each checked header row's cells by the
                            // grid's column names.
                            DataTable dtsH = _flexH.GetCheckedRows("S");

                            foreach (DataRow drH in dtsH.Rows)
                            {
                                string strFilter = "";
                                // Columns from the one after the fixed columns onward are matched;
                                // string and decimal columns add a clause and columns of any other
                                // type add none.
                                for (int flx_col = _flexH.Cols.Fixed + 1; flx_col < _flexH.Cols.Count; flx_col++)
                                {
                                    if (_flexH.Cols[flx_col].DataType == typeof(System.String))
                                    {
                                        // ISNULL(col,'') lets a null data value match an empty
                                        // header cell, and single quotes are doubled so the value
                                        // stays one expression literal: ab'c becomes 'ab''c'.
                                        strFilter += String.Format(" AND ISNULL({0},'') = '{1}'",
                                                _flexH.Cols[flx_col].Name.ToString(), drH[_flexH.Cols[flx_col].Name.ToString()].ToString().Replace("'", "''"));
                                    }
                                    else if (_flexH.Cols[flx_col].DataType == typeof(System.Decimal))
                                    {
                                        // An empty decimal header cell matches rows where that
                                        // column is null; otherwise the number's ToString text is
                                        // written into the expression.
                                        if (drH[_flexH.Cols[flx_col].Name.ToString()].ToString() == "")
                                        { 
                                            strFilter += String.Format(" AND {0} IS NULL",
                                                _flexH.Cols[flx_col].Name.ToString()); 
                                        }
                                        else
                                        {
                                            strFilter += String.Format(" AND {0} = {1}",
                                                _flexH.Cols[flx_col].Name.ToString(), drH[_flexH.Cols[flx_col].Name.ToString()].ToString());
                                        }
                                    }
                                }

                                // Each clause starts with " AND ", five characters, so dropping
                                // the first five leaves a valid expression: " AND A = 1 AND B IS
                                // NULL" becomes "A = 1 AND B IS NULL".
                                if (strFilter.Length > 5)
                                {
                                    strFilter = strFilter.Substring(5, strFilter.Length - 5);
                                }

                                // Select with an empty filter returns every row, so a header row
                                // without usable columns takes all data rows; a data row matching
                                // two checked header rows is imported once for each.
                                foreach (DataRow temp in dtData.Select(strFilter))
                                {
                                    // Set on the source row before ImportRow so the imported copy
                                    // carries its group key; rows of one group end up next to each
                                    // other in dts.
                                    temp["FILTER_STRING"] = strFilter;
                                    dts.ImportRow(temp);
                                }
                            }
                        }
                        else // detail
                        {
                            // Without header rows only the checked detail rows print, all in one
                            // group with an empty key.
                            dts = _flexD.GetCheckedRows("S");
                            // Both branches give dts a FILTER_STRING column, which the paging and
                            // sum loops read.
                            dts.Columns.Add("FILTER_STRING", typeof(System.String));
                            foreach (DataRow dr in dts.Rows)
                            {
                                dr["FILTER_STRING"] = "";
                            }
                        }

                        // The paged list layout is used only with an RDS file name, positive
                        // LISTCOUNT and LISTHEIGHT, and at least one row; otherwise dts goes to
                        // the helper without page or total columns.
                        if (_flexMain["FILE_RDS"].ToString().Length > 0 && EmptyToZero(_flexMain["LISTCOUNT"]) > 0 && EmptyToZero(_flexMain["LISTHEIGHT"]) > 0 && dts.Rows.Count > 0)
                        {
                            m_prnHelper.SetFormPaint(1);
                            m_prnHelper.SetRDSPaint(true);
                            // The :LIST part repeats per row, with LISTCOUNT rows to a page and
                            // the loop height taken from LISTHEIGHT.
                            m_prnHelper.SetRDSLoopPartName(":LIST");
                            m_prnHelper.SetRDSPageRowCnt((int)EmptyToZero(_flexMain["LISTCOUNT"]));
                            m_prnHelper.SetRDSLoopHeight((int)EmptyToZero(_flexMain["LISTHEIGHT"]));

                            string GroupBy = "";
                            // PRINTPAGE is the row's page number across the whole output,
                            // TOTALPRINTPAGE the page count, and the third column both joined as
                            // text.
                            dts.Columns.Add("PRINTPAGE", typeof(System.Int32));
                            dts.Columns.Add("TOTALPRINTPAGE", typeof(System.Int32));
                            dts.Columns.Add("PRINTPAGE/TOTALPRINTPAGE", typeof(System.String));

                            string filter_str = "";
                            int page = 0;
                            int print_page = 0;

                            // A new page starts at each group's first row and when the current
                            // page already holds LISTCOUNT rows; page counts rows on the current
                            // page and print_page the pages so far. With LISTCOUNT 3, a group of 4
                            // rows and then a group of 2 gives pages 1,1,1,2,3,3 and 3 pages in
                            // all.
                            for (int i = 0; i < dts.Rows.Count; i++)
                            {
                                // i == 0 forces the first page even when the first key equals the
                                // empty starting filter_str, as in the detail case.
                                if (i == 0 || !dts.Rows[i]["FILTER_STRING"].Equals(filter_str)) // 그룹 첫 Row
                                {
                                    filter_str = dts.Rows[i]["FILTER_STRING"].ToString();
                                    page = 0;
                                    print_page++;
                                }
                                else if (page == EmptyToZero(_flexMain["LISTCOUNT"])) // 첫 Row는 아닌데, 페이지 나누어 떨어지는 경우
                                {
                                    // A full page inside a group starts a new page without
                                    // starting a new group.
                                    page = 0;
                                    print_page++;
                                }
                                page++;
                                dts.Rows[i]["PRINTPAGE"] = print_page;
                            }

                            // After numbering, print_page holds the total, so each row gets it and
                            // text such as 2/3.
                            for (int i = dts.Rows.Count - 1; i >= 0; i--)
                            {
                                dts.Rows[i]["TOTALPRINTPAGE"] = print_page;
                                dts.Rows[i]["PRINTPAGE/TOTALPRINTPAGE"] = string.Format("{0}/{1}", dts.Rows[i]["PRINTPAGE"], print_page);
                            }
                            // Group field names each get a trailing semicolon, giving e.g. A;B;,
                            // and are read from dtData, whose columns line up with m_dtData by
                            // index.
                            for (int i = 0; i < m_dtData.Columns.Count; i++)
                            {
                                if (IsGROUPField(i))
                                {
                                    GroupBy += String.Format("{0};", dtData.Columns[i].ToString());
                                }
                            }

                            for (int i = 0; i < m_dtData.Columns.Count; i++)
                            {
                                // Only decimal columns marked as sum fields get totals; each adds
                                // three text columns that hold already formatted numbers.
                                if (IsSUMField(i) && m_dtData.Columns[i].DataType.Equals(typeof(decimal)))
                                {
                                    dts.Columns.Add(String.Format("{0}_SUBSUM", m_dtData.Columns[i].ToString()), typeof(System.String));
                                    dts.Columns.Add(String.Format("{0}_SUM", m_dtData.Columns[i].ToString()), typeof(System.String));
                                    dts.Columns.Add(String.Format("{0}_SUM_LAST", m_dtData.Columns[i].ToString()), typeof(System.String));

                                    decimal dSub = 0, dSum = 0;
                                    filter_str = "";
                                    int printpage = 0;

                                    // Forward pass of running sums: dSub restarts at each new page
                                    // and dSum at each new group. dSub needs no group reset, since
                                    // a group change always starts a new page.
                                    for (int j = 0; j < dts.Rows.Count; j++)
                                    {
                                        if (!dts.Rows[j]["FILTER_STRING"].Equals(filter_str))
                                        {
                                            filter_str = dts.Rows[j]["FILTER_STRING"].ToString();
                                            dSum = 0;
                                        }

                                        // printpage starts at 0 and pages start at 1, so the first
                                        // row always resets dSub.
                                        if (int.Parse(dts.Rows[j]["PRINTPAGE"].ToString()) != printpage)
                                        {
                                            printpage = int.Parse(dts.Rows[j]["PRINTPAGE"].ToString());
                                            dSub = 0;
                                        }

                                        dSub += EmptyToZero(dts.Rows[j][m_dtData.Columns[i].ToString()]);

                                        // With no format code from GetCtr_nb_XX the fixed pattern
                                        // ##,##0.###### is used; otherwise the code is passed to
                                        // FormattedString.
                                        if (GetCtr_nb_XX(i).Equals(""))
                                        {
                                            dts.Rows[j][String.Format("{0}_SUBSUM", m_dtData.Columns[i].ToString())] = IGlobal.InfoConfig.SFormat.FormattedString("##,##0.######", dSub);

                                            dSum += EmptyToZero(dts.Rows[j][m_dtData.Columns[i].ToString()]);
                                            dts.Rows[j][String.Format("{0}_SUM", m_dtData.Columns[i].ToString())] = IGlobal.InfoConfig.SFormat.FormattedString("##,##0.######", dSum);
                                            // Here _SUM_LAST still equals _SUM; the backward pass
                                            // blanks it on all but each group's last row.
                                            dts.Rows[j][String.Format("{0}_SUM_LAST", m_dtData.Columns[i].ToString())] = IGlobal.InfoConfig.SFormat.FormattedString("##,##0.######", dSum);
                                        }
                                        else
                                        {
                                            dts.Rows[j][String.Format("{0}_SUBSUM", m_dtData.Columns[i].ToString())] = IGlobal.InfoConfig.SFormat.FormattedString("S", GetCtr_nb_XX(i), dSub);

                                            dSum += EmptyToZero(dts.Rows[j][m_dtData.Columns[i].ToString()]);
                                            dts.Rows[j][String.Format("{0}_SUM", m_dtData.Columns[i].ToString())] = IGlobal.InfoConfig.SFormat.FormattedString("S", GetCtr_nb_XX(i), dSum);
                                            dts.Rows[j][String.Format("{0}_SUM_LAST", m_dtData.Columns[i].ToString())] = IGlobal.InfoConfig.SFormat.FormattedString("S", GetCtr_nb_XX(i), dSum);
                                        }
                                    }

                                    // Reset for the backward pass; bFirst marks the row where the
                                    // upward walk enters a group, which is that group's last row.
                                    filter_str = "";
                                    printpage = 0;
                                    bool bFirst = false;
                                    // The backward pass spreads the finished totals to every row.
                                    // The last row of each page carries the full page subtotal,
                                    // and the last row of each group carries the full group total,
                                    // so walking upward copies those values onto earlier rows.
                                    // This depends on the rows of one group lying together, as
                                    // they are imported one header row at a time, and on each page
                                    // lying within one group, as the page numbering loop keeps it.
                                    for (int j = dts.Rows.Count - 1; j >= 0; j--)
                                    {
                                        if (j == dts.Rows.Count - 1 || !dts.Rows[j]["FILTER_STRING"].Equals(filter_str))
                                        {
                                            filter_str = dts.Rows[j]["FILTER_STRING"].ToString();
                                            // The group's last row holds its complete running
                                            // total, read back from its formatted text through
                                            // EmptyToZero. Example: one group with 10 and 20 on
                                            // page 1 and 5 on page 2 ends with _SUBSUM 30,30,5,
                                            // _SUM 35,35,35 and _SUM_LAST blank, blank, 35.
                                            dSum = EmptyToZero(dts.Rows[j][String.Format("{0}_SUM", m_dtData.Columns[i].ToString())]);
                                            bFirst = true;
                                        }

                                        if (int.Parse(dts.Rows[j]["PRINTPAGE"].ToString()) != printpage)
                                        {
                                            printpage = int.Parse(dts.Rows[j]["PRINTPAGE"].ToString());
                                            // Likewise the last row of each page holds that page's
                                            // complete subtotal.
                                            dSub = EmptyToZero(dts.Rows[j][String.Format("{0}_SUBSUM", m_dtData.Columns[i].ToString())]);
                                        }

                                        if (GetCtr_nb_XX(i).Equals(""))
                                        {
                                            dts.Rows[j][String.Format("{0}_SUBSUM", m_dtData.Columns[i].ToString())] = IGlobal.InfoConfig.SFormat.FormattedString("##,##0.######", dSub);
                                            dts.Rows[j][String.Format("{0}_SUM", m_dtData.Columns[i].ToString())] = IGlobal.InfoConfig.SFormat.FormattedString("##,##0.######", dSum);
                                            // Only the group's last row keeps _SUM_LAST; earlier
                                            // rows of the group get an empty string.
                                            dts.Rows[j][String.Format("{0}_SUM_LAST", m_dtData.Columns[i].ToString())] = bFirst ? IGlobal.InfoConfig.SFormat.FormattedString("##,##0.######", dSum) : "";
                                        }
                                        else
                                        {
                                            dts.Rows[j][String.Format("{0}_SUBSUM", m_dtData.Columns[i].ToString())] = IGlobal.InfoConfig.SFormat.FormattedString("S", GetCtr_nb_XX(i), dSub);
                                            dts.Rows[j][String.Format("{0}_SUM", m_dtData.Columns[i].ToString())] = IGlobal.InfoConfig.SFormat.FormattedString("S", GetCtr_nb_XX(i), dSum);
                                            dts.Rows[j][String.Format("{0}_SUM_LAST", m_dtData.Columns[i].ToString())] = bFirst ? IGlobal.InfoConfig.SFormat.FormattedString("S", GetCtr_nb_XX(i), dSum) : "";
                                        }

                                        // Cleared after each row so the flag holds for one row per
                                        // group.
                                        bFirst = false;
                                    }
                                }
                            }
                            // Set only in the paged case, from the group field list built above.
                            m_prnHelper.SetRDSGroupName(GroupBy);
                        }
                        // The table is handed over in both cases, with or without the page and
                        // total columns.
                        m_prnHelper.SetDataTable(dts, 1);
                        for (int i = 0; i < m_dtData.Columns.Count; i++)
                        {
                            // Captions for the first m_dtData.Columns.Count columns of dts, by
                            // index; in crosstab mode the caption comes from the origin column
                            // that m_CROSSTAB_Col_Info gives for display column i.
                            m_prnHelper.SetColumnInfo(dts.Columns[i].ToString(), GetFieldName(m_bIsCROSSTAB ? m_CROSSTAB_Col_Info[i].iOriginCol : i));
                        }
                    }
                    // Reads the field name from args.@var and its text from args.value, and may
                    // replace args.value.
                    if (args.Action == Selneza.Asp.Windows.Print.PrintActionEnum.EXPORTING)
                    {
                        // Reformatting applies only when curSel is 0 and under the same RDS
                        // settings as the paged layout.
                        if (args.curSel == 0 && _flexMain["FILE_RDS"].ToString().Length > 0 && EmptyToZero(_flexMain["LISTCOUNT"]) > 0 && EmptyToZero(_flexMain["LISTHEIGHT"]) > 0)
                        {
                            // Field 항목 숫자 포멧일경우
                            int col = args.@var.Length > 1 ? m_dtData.Columns.IndexOf(args.@var.Substring(1)) : -1;

                            // The field name's one-character prefix is cut off before the lookup.
                            // DataColumnCollection.IndexOf ignores case, so the Equals check also
                            // requires matching case; a name with no match gives -1 and the value
                            // is left as it is.
                            if (col >= 0 && args.@var.Substring(1).Equals(m_dtData.Columns[col].ToString()))
                            {
                                //숫자형 항목 포멧
                                if (args.value.Length > 0)
                                {
                                    // Only columns with a format code from 02 to 08 are
                                    // reformatted, and only when the text parses as a decimal;
                                    // text that does not parse is kept.
                                    if (IsCtr_nb_XXField(col, "02") || IsCtr_nb_XXField(col, "03") || IsCtr_nb_XXField(col, "04") || IsCtr_nb_XXField(col, "05") || IsCtr_nb_XXField(col, "06") || IsCtr_nb_XXField(col, "07") || IsCtr_nb_XXField(col, "08"))
                                    {
                                        decimal temp;
                                        if (decimal.TryParse(args.value, out temp))
                                        {
                                            args.value = IGlobal.InfoConfig.SFormat.FormattedString("S", GetCtr_nb_XX(col), temp);
                                        }
                                    }
                                }
                                // 날짜항목 포멧
                                if (IsDATEMASKField(col))
                                {
                                    // Date mask fields get slashes by length: 123456 becomes
                                    // 1234/56, and other lengths stay unchanged.
                                    if (args.value.Length == 6)
                                    {
                                        args.value = args.value.Insert(4, "/"); // 날짜 구분자 붙이기
                                    }
                                    else if (args.value.Length == 8)
                                    {
                                        // Inserting at 6 before 4 keeps index 6 pointing into the
                                        // original text, so 12345678 becomes 1234/56/78; the other
                                        // order would put the second slash one place too early.
                                        args.value = args.value.Insert(6, "/").Insert(4, "/"); // 날짜 구분자 붙이기
                                    }
                                }
                            }
                        }
                    }
                }
                else if(_PrintFlag == 1)
                {
                    // Automatic layout: no field data is set on the helper here; the generator
                    // receives the helper, args, parameters and the detail grid and returns the
                    // layout script.
                    if (args.Action == Selneza.Asp.Windows.Print.PrintActionEnum.EXPORTPREPARE)
                    {
                        Selneza.Asp.Windows.AutoPrint.RDFGeneratorParam oParam = new Selneza.Asp.Windows.AutoPrint.RDFGeneratorParam();
                        oParam.Title = _flexMain[CL("TITLE_NM")].ToString();

                        // Same condition loop as the prepared layout, but keys have no @ prefix
                        // and no captions are set; for the two-text control only CControl's text
                        // follows the label.
                        for (int i = 0; i < m_oCondition.Length; i++)  //조회조건
                        {
                            switch (m_Condition_Item[i].ctrlType)
                            {
                                case enum_ControlType.L_Combo:
                                    oParam.AddCondition("CONDITION_" + string.Format("{0:00}", m_Condition_Item[i].iItem)                                    
                                            , string.Format("{0} : {1}", ((L_Combo)m_oCondition[i]).LabelText, ((L_Combo)m_oCondition[i]).AControl.Text));
                                    break;
                                case enum_ControlType.L_CurrencyText:
                                    oParam.AddCondition("CONDITION_" + string.Format("{0:00}", m_Condition_Item[i].iItem)
                                            , string.Format("{0} : {1}", ((L_CurrencyText)m_oCondition[i]).LabelText, ((L_CurrencyText)m_oCondition[i]).AControl.FormattedText));
                                    break;
                                case enum_ControlType.L_Date:                                    
                                    oParam.AddCondition("CONDITION_" + string.Format("{0:00}", m_Condition_Item[i].iItem)
                                            , string.Format("{0} : {1}", ((L_Date)m_oCondition[i]).LabelText, ((L_Date)m_oCondition[i]).AControlFormattedText));
                                    break;
                                case enum_ControlType.L_Mask:
                                    oParam.AddCondition("CONDITION_" + string.Format("{0:00}", m_Condition_Item[i].iItem)
                                            , string.Format("{0} : {1}", ((L_Mask)m_oCondition[i]).LabelText, ((L_Mask)m_oCondition[i]).AControl.FormattedText));
                                    break;
                                case enum_ControlType.L_Text:
                                    oParam.AddCondition("CONDITION_" + string.Format("{0:00}", m_Condition_Item[i].iItem)
                                            , string.Format("{0} : {1}", ((L_Text)m_oCondition[i]).LabelText, ((L_Text)m_oCondition[i]).AControl.Text));
                                    break;
                                case enum_ControlType.L_Text_Button:
                                    oParam.AddCondition("CONDITION_" + string.Format("{0:00}", m_Condition_Item[i].iItem)
                                            , string.Format("{0} : {1}", ((L_Text_Button)m_oCondition[i]).LabelText, ((L_Text_Button)m_oCondition[i]).AControl.Text));
                                    break;
                                case enum_ControlType.L_Text_Button_Text:
                                    oParam.AddCondition("CONDITION_" + string.Format("{0:00}", m_Condition_Item[i].iItem)
                                            , string.Format("{0} : {1}", ((L_Text_Button_Text)m_oCondition[i]).LabelText, ((L_Text_Button_Text)m_oCondition[i]).CControl.Text));
                                    break;
                            }
                        }

                        Selneza.Asp.Windows.AutoPrint.RDFGenerator oRDFGenerator = new Selneza.Asp.Windows.AutoPrint.RDFGenerator();
                        
                        // A null script file ends the print with false.
                        args.scriptFile = oRDFGenerator.Start(m_prnHelper, args, oParam, _flexD);
                        if (args.scriptFile == null)
                        {
                            return false;
                        }
                    }
                }
            }
            catch (Exception errException)
            {
                // The error is shown here, and the caller sees only the false result.
                IGlobal.IMFrame.ShowError(errException);
                return false;
            }
            return true;
        }
    }
}
