/*
 * Builds a report layout file from the columns of m_dtData, and also handles some key and grid
 * events for the same page. Make_RDF writes the layout as Unicode text with one command per line,
 * in this order: project and page info, group definitions, a title block, a grid of condition
 * boxes, one or two header rows, a detail row bound to each column, and a footer row. Each
 * column's width is its share of a fixed print width, based on its field length or its name
 * length, whichever is larger. The ORIENT value read from _flexMain chooses the print width and
 * the title position. _flexMain_AddNewRow gives new rows ORIENT "2", which takes the wider layout.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Data;
using Selneza.Asp.Windows.Base;
using Selneza.Asp.Windows.Base.Events;
using Selneza.Asp.Windows.Forms;
using Selneza.Asp.Windows.OneControls;
using Selneza.Asp.Pages.Common;
using C1.Win.C1FlexGrid;
using ChartFX.WinForms;
using Selneza.Asp.Windows.BpControls;
using Selneza.Asp.Windows.AutoPrint;
using Selneza.Asp.Windows.OneControls.OneGrids;
using Selneza.BCL.Windows.Controls;
using Selneza.Asp.Windows.OneControls.FlexGrids;

namespace Selneza.Asp.Pages.Sys
{           
    public partial class SYZ9000 : PageBase
    {
        /// <summary>
        /// Returns true once the whole layout has been written. Any exception, such as int.Parse
        /// failing on a non-numeric GetCtr_nb_XX value, is passed to ShowError and gives false, and
        /// the file keeps whatever was written before the failure. Every row loop walks the
        /// m_dtData columns in order. In crosstab mode the same index is used for
        /// m_CROSSTAB_Col_Info, so that array needs an entry for each data column.
        /// </summary>
        private bool Make_RDF(string strRDFPath)
        {
            // i, j and k are reused for unrelated values further down: first as loop counters,
            // then as a parsed per-column value, a footer code and a running sum index.
            int nBottom, nRight, nX, nY, nOriginCol ;
            int nLine = 0;
            int nColumn = 0;
            int nIdx=0;
            bool bIsEndCol = false;
            int i, j, k, nPrintWidth;
            double nLen = 0;
            int nLen_Temp;
            string strValue;

            try
            {
                // Passing false makes the writer replace any existing file instead of appending to
                // it. Encoding.Unicode writes UTF-16 text with a byte-order mark.
                using (StreamWriter oDat1 = new StreamWriter(strRDFPath, false, Encoding.Unicode))
                {
                    k = 0;

                    oDat1.WriteLine("PROJECTINFO(\"{0}\",1)", LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1006, "기본양식"));
                    oDat1.WriteLine("PAGEINFO(2970,2100,0,0)");

                    // GROUPINFO lines are numbered from 1 in column order, and only columns
                    // accepted by IsGROUPField are counted. That number appears twice in each
                    // line.
                    if (m_strGROUPFields.Length > 0)
                    {
                        i = 0;
                        for (j = 0; j < m_dtData.Columns.Count; j++)
                        {
                            if (IsGROUPField(j))
                            {
                                i++;
                                oDat1.WriteLine("GROUPINFO(group{0},{1},17,{2},1)", i, m_dtData.Columns[j].ToString(), i);
                            }
                        }
                    }

                    oDat1.WriteLine("FONT(18,0,\"{0}\",700,0,0,0,0,0)", LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1087, "굴림체"));
                    // Only an ORIENT value equal to the string "1" takes the narrower branch. Any
                    // other value, including the "2" set for new rows, places the title 100 units
                    // further right and makes it 100 units wider.
                    if (_flexMain["ORIENT"].Equals("1"))
                    {
                        oDat1.WriteLine("TEXTBOX(250,30,550,60,\"\",9109504,16777215,0,9109504,\"@@TITLE\",37,\"\", 9109504,0,0,0,\"\",\"\",1,0,0)");
                        oDat1.WriteLine("LINE(250,61,550,61,\"\",9109504,16777215,1,0,1,\"\",\"\",1,0)");
                        oDat1.WriteLine("LINE(250,64,550,64,\"\",9109504,16777215,1,0,3,\"\",\"\",1,0)");
                    }
                    else
                    {
                        oDat1.WriteLine("TEXTBOX(350,30,750,60,\"\",9109504,16777215,0,9109504,\"@@TITLE\",37,\"\", 9109504,0,0,0,\"\",\"\",1,0,0)");
                        oDat1.WriteLine("LINE(350,61,750,61,\"\",9109504,16777215,1,0,1,\"\",\"\",1,0)");
                        oDat1.WriteLine("LINE(350,64,750,64,\"\",9109504,16777215,1,0,3,\"\",\"\",1,0)");
                    }
                    oDat1.WriteLine("FONT(9,0,\"{0}\",0,0,0,0,0,0)", LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1087, "굴림체"));
                    for (i = 0; i < m_oCondition.Length; i++)
                    {
                        // Condition boxes go three to a row: i % 3 picks the column, spaced 250 or
                        // 400 apart depending on ORIENT, and i / 3 picks the row, spaced 25 apart.
                        // For example, the fifth condition (i = 4) with ORIENT "1" lands at x 280,
                        // y 115 and is 240 by 20.
                        nX = 30 + ((_flexMain["ORIENT"].Equals("1")) ? 250 : 400) * (i % 3);
                        nY = 90 + 25 * (i / 3);
                        nRight = nX + 240;
                        nBottom = nY + 20;

                        // The box text is taken from m_Condition_Item[i], so m_Condition_Item
                        // needs at least as many entries as m_oCondition.
                        oDat1.WriteLine("TEXTBOX({0},{1},{2},{3},\"\",0,16777215,0,0,\"@@CONDITION_{4:00}\",36,\" \", 0,0,0,0,\"\",\"\",0,0,0)", nX, nY, nRight, nBottom, m_Condition_Item[i].iItem);
                    }


                    // All drawn columns share this width. Cells start at x 30, so no row reaches
                    // past 780 or 1100.
                    nPrintWidth = _flexMain["ORIENT"].Equals("1") ? 750 : 1070;
                    nLen = 0;
                    for (j = 0; j < m_dtData.Columns.Count; j++)
                    {
                        // In crosstab mode each data column points back to an original column
                        // through iOriginCol. Lengths and names are looked up on that original
                        // column.
                        nOriginCol = (m_bIsCROSSTAB ? m_CROSSTAB_Col_Info[j].iOriginCol : j);
                        // The total weight is summed over all columns, even those of field length
                        // 0 that are skipped later. Those columns still take a share, so the drawn
                        // cells fill less than nPrintWidth.
                        nLen += (GetFieldLength(nOriginCol) > GetFieldName(nOriginCol).Length) ? GetFieldLength(nOriginCol) : GetFieldName(nOriginCol).Length;
                    }

                    strValue = "";

                    oDat1.WriteLine("FONT(9,0,\"{0}\",400,0,0,0,0,0)", LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1087, "굴림체"));
                    // The header rows are written between these LINETYPE settings and the resets
                    // after the header block. Crosstab mode changes only the third argument of
                    // LINETYPE 0 and 1.
                    if (m_bIsCROSSTAB)
                    {
                        oDat1.WriteLine("LINETYPE(0,0,1,9109504)");
                        oDat1.WriteLine("LINETYPE(1,0,1,9109504)");
                    }
                    else
                    {
                        oDat1.WriteLine("LINETYPE(0,0,0,9109504)");
                        oDat1.WriteLine("LINETYPE(1,0,0,9109504)");
                    }
                    oDat1.WriteLine("LINETYPE(2,0,1,9109504)");
                    oDat1.WriteLine("LINETYPE(3,0,1,9109504)");

                    nLine = 0;
                    nColumn = 0;

                    nX = 30;
                    // Header rows start 25 below the last condition row, because (count - 1) / 3
                    // is that row's index. With 4 conditions it is 1, so y = 140. With no
                    // conditions, (-1) / 3 truncates to 0 in C#, so y = 115.
                    nY = 115 + 25 * nLine + 25 * ((m_oCondition.Length - 1) / 3);

                    nRight = nX;
                    nBottom = nY + 25;

                    for (j = 0; j < m_dtData.Columns.Count; j++)
                    {
                        nOriginCol = (m_bIsCROSSTAB ? m_CROSSTAB_Col_Info[j].iOriginCol : j);
                        if (m_bIsCROSSTAB)
                        {
                            // A column ends its group unless it is not common, is not the last
                            // column, and has the same strTitle_0 as the next column. For titles
                            // A, A, B, the first column is not an end, so both A cells start at
                            // the same nX and the second one spans both widths.
                            bIsEndCol = (!m_CROSSTAB_Col_Info[j].bIsCommon && j != m_CROSSTAB_Col_Info.Length - 1 && m_CROSSTAB_Col_Info[j].strTitle_0.Equals(m_CROSSTAB_Col_Info[j + 1].strTitle_0)) ? false : true;
                        }
                        else
                        {
                            bIsEndCol = true;
                        }
                        strValue = (m_bIsCROSSTAB ? m_CROSSTAB_Col_Info[j].strTitle_0 : GetFieldName(j));

                        // A column with field length 0 gets no cell and does not move nX, and
                        // nColumn counts only the cells actually written.
                        if (GetFieldLength(nOriginCol) == 0) continue;

                        nLen_Temp = (GetFieldLength(nOriginCol) > GetFieldName(nOriginCol).Length) ? GetFieldLength(nOriginCol) : GetFieldName(nOriginCol).Length;

                        // nRight keeps growing across a group while nX stays at the group's left
                        // edge, so the cell written for the group's end column spans every member.
                        // For example, with nPrintWidth 750, nLen 50 and two members of width 10, the
                        // right edge grows by 150 twice, giving a 300-wide cell.
                        nRight += (int)(nPrintWidth * nLen_Temp / nLen);

                        // Common crosstab columns reach 25 further down, so their cell also covers
                        // the second header row. The constant after nColumn is picked from 20, 24
                        // or 16 according to crosstab mode, whether the column is common, and
                        // whether it ends a group.
                        oDat1.WriteLine(@"CELL({0},{1},{2},{3},"""",0,15453831,1,0,-1,17,{4},{5},{6},15,37,""{7}"","""",0,0,0,"""",0,0,0,0,0,0)", nX, nY, nRight, nBottom + ((m_bIsCROSSTAB && m_CROSSTAB_Col_Info[j].bIsCommon) ? 25 : 0), nLine, nColumn++, m_bIsCROSSTAB ? m_CROSSTAB_Col_Info[j].bIsCommon ? 20 : bIsEndCol ? 20 : 24 : 16, strValue);
                        if (bIsEndCol)
                        {
                            nX = nRight;
                        }
                    }
                    // This second header row exists only in crosstab mode. Each drawn column gets
                    // its own cell, labelled with strTitle_1 and sized by the same width formula,
                    // placed under the group cells of the first row.
                    if (m_bIsCROSSTAB)
                    {
                        nLine++;
                        nColumn = 0;

                        nX = 30;
                        nY = 115 + 25 * nLine + 25 * ((m_oCondition.Length - 1) / 3);

                        nRight = nX;
                        nBottom = nY + 25;

                        for (j = 0; j < m_dtData.Columns.Count; j++)
                        {
                            nOriginCol = m_CROSSTAB_Col_Info[j].iOriginCol;
                            strValue = m_CROSSTAB_Col_Info[j].strTitle_1;

                            if (GetFieldLength(nOriginCol) == 0) continue;
                            nLen_Temp = (GetFieldLength(nOriginCol) > GetFieldName(nOriginCol).Length) ? GetFieldLength(nOriginCol) : GetFieldName(nOriginCol).Length;

                            nRight = nX + (int)(nPrintWidth * nLen_Temp / nLen);

                            oDat1.WriteLine(@"CELL({0},{1},{2},{3},"""",0,15453831,1,0,-1,17,{4},{5},{6},15,37,""{7}"","""",0,0,0,"""",0,0,0,0,0,0)", nX, nY, nRight, nBottom, nLine, nColumn++, m_bIsCROSSTAB && m_CROSSTAB_Col_Info[j].bIsCommon ? 24 : 16, strValue);
                            nX = nRight;
                        }
                        
                    }


                    // All four LINETYPE settings are reset before the detail row. LINETYPE 2 and 3
                    // go back to their header values before the footer row.
                    oDat1.WriteLine("LINETYPE(0,0,0,9109504)");
                    oDat1.WriteLine("LINETYPE(1,0,0,9109504)");
                    oDat1.WriteLine("LINETYPE(2,0,0,9109504)");
                    oDat1.WriteLine("LINETYPE(3,0,0,9109504)");

                    // At this point nLine is 1 in plain mode and 2 in crosstab mode, so the detail
                    // row sits directly under the last header row.
                    nLine++;
                    nColumn = 0;

                    nX = 30;
                    nY = 115 + 25 * (nLine) + 25 * ((m_oCondition.Length - 1) / 3);

                    nRight = nX;
                    nBottom = nY + 25;

                    for (j = 0; j < m_dtData.Columns.Count; j++)
                    {
                        nOriginCol = (m_bIsCROSSTAB ? m_CROSSTAB_Col_Info[j].iOriginCol : j);
                        strValue = (m_bIsCROSSTAB ? m_CROSSTAB_Col_Info[j].strTitle_1 : GetFieldName(j));
                        if (GetFieldLength(nOriginCol) == 0) continue;

                        nLen_Temp = (GetFieldLength(nOriginCol) > GetFieldName(nOriginCol).Length) ? GetFieldLength(nOriginCol) : GetFieldName(nOriginCol).Length;
                        nRight = nX + (int)(nPrintWidth * nLen_Temp / nLen);



                        // The column's runtime type chooses the cell form. Int32 and Decimal
                        // columns get one code plus a value parsed from GetCtr_nb_XX. Every other
                        // type, including other numeric types, gets another code, and adds a
                        // yyyy/MM/dd format only when IsDATEMASKField accepts the original column.
                        switch (m_dtData.Columns[j].DataType.FullName)
                        {
                            case "System.Int32":
                            case "System.Decimal":


                                // An empty GetCtr_nb_XX value is treated as "1", so the written
                                // value is 0 when it is empty and, for example, 2 for "3". A
                                // non-numeric value makes int.Parse throw, and the method returns
                                // false.
                                i = int.Parse(GetCtr_nb_XX(nOriginCol).Length == 0 ? "1" : GetCtr_nb_XX(nOriginCol)) - 1;
                                // The cell text is @ followed by a column name, which binds the
                                // cell to that column. The name comes from m_dtData.Columns[j]
                                // itself, not from the original column.
                                oDat1.WriteLine(@"CELL({0},{1},{2},{3},"""",0,16777215,0,0,-1,17,{4},{5},32,15,38,""@{6}"","""",0,0,0,"""",0,0,0,0,{7},0)", nX, nY, nRight, nBottom, nLine, nColumn++, m_dtData.Columns[j].ToString(), i);

                                break;
                            default:
                                if (IsDATEMASKField(nOriginCol))
                                {
                                    oDat1.WriteLine(@"CELL({0},{1},{2},{3},"""",0,16777215,0,0,-1,17,{4},{5},32,15,36,""@{6}"",""yyyy/MM/dd"",0,0,0,"""",0,0,0,0,0,0)", nX, nY, nRight, nBottom, nLine, nColumn++, m_dtData.Columns[j].ToString());
                                }
                                else
                                {
                                    oDat1.WriteLine(@"CELL({0},{1},{2},{3},"""",0,16777215,0,0,-1,17,{4},{5},32,15,36,""@{6}"","""",0,0,0,"""",0,0,0,0,0,0)", nX, nY, nRight, nBottom, nLine, nColumn++, m_dtData.Columns[j].ToString());
                                }
                                break;
                        }
                        nX = nRight;
                    }

                    oDat1.WriteLine("LINETYPE(2,0,1,9109504)");
                    oDat1.WriteLine("LINETYPE(3,0,1,9109504)");

                    nLine++;
                    nX = 30;
                    nY = 115 + 25 * (nLine) + 25 * ((m_oCondition.Length - 1) / 3);

                    nRight = nX;
                    nBottom = nY + 25;
                    nColumn = 0;

                    
                    // i is 512 when group fields exist and 256 otherwise, and it is written into
                    // every footer cell. j counts only sum cells, so the first sum cell gets index
                    // 0, the next gets 1, and so on, whichever columns they fall in.
                    i = ((m_strGROUPFields.Length > 0) ? 512 : 256);
                    j = 0;

                    // This loop uses nIdx because i and j now hold the footer code and the sum
                    // index.
                    for (nIdx = 0; nIdx < m_dtData.Columns.Count; nIdx++)
                    {
                        nOriginCol = (m_bIsCROSSTAB ? m_CROSSTAB_Col_Info[nIdx].iOriginCol : nIdx);
                        strValue = (m_bIsCROSSTAB ? m_CROSSTAB_Col_Info[nIdx].strTitle_1 : GetFieldName(nIdx));
                        if (GetFieldLength(nOriginCol) == 0) continue;

                        nLen_Temp = (GetFieldLength(nOriginCol) > GetFieldName(nOriginCol).Length) ? GetFieldLength(nOriginCol) : GetFieldName(nOriginCol).Length;
                        nRight = nX + (int)(nPrintWidth * nLen_Temp / nLen);

                        switch (m_dtData.Columns[nIdx].DataType.FullName)
                        {
                            case "System.Int32":
                            case "System.Decimal":

                                // Only numeric columns accepted by IsSUMField get an expression of
                                // the form $SUM<index>,<column name> with a ##,### format. Other
                                // numeric columns get an empty cell that still carries the parsed
                                // GetCtr_nb_XX value. Non-numeric columns get an empty cell with 0
                                // in that position.
                                if (IsSUMField(nOriginCol))
                                {
                                    k = int.Parse(GetCtr_nb_XX(nOriginCol).Length == 0 ? "1" : GetCtr_nb_XX(nOriginCol)) - 1;
                                    oDat1.WriteLine(@"CELL({0},{1},{2},{3},"""",139,12180223,1,0,-1,17,{4},{5},{6},15,38,""$SUM{7},{8}"",""##,###"",0,0,0,"""",0,0,0,0,{9},0)", nX, nY, nRight, nBottom, nLine, nColumn++, i, j++, m_dtData.Columns[nIdx].ToString(), k);
                                }
                                else
                                {
                                    k = int.Parse(GetCtr_nb_XX(nOriginCol).Length == 0 ? "1" : GetCtr_nb_XX(nOriginCol)) - 1;
                                    oDat1.WriteLine(@"CELL({0},{1},{2},{3},"""",139,12180223,1,0,-1,17,{4},{5},{6},15,38,"""","""",0,0,0,"""",0,0,0,0,{7},0)", nX, nY, nRight, nBottom, nLine, nColumn++, i, k);
                                }

                                break;
                            default:
                                oDat1.WriteLine(@"CELL({0},{1},{2},{3},"""",139,12180223,1,0,-1,17,{4},{5},{6},15,36,"""","""",0,0,0,"""",0,0,0,0,0,0)", nX, nY, nRight, nBottom, nLine, nColumn++, i);
                                break;
                        }
                        nX = nRight;
                    }

                    oDat1.Close();
                }
                    
            }
            catch (Exception e)
            {
                IGlobal.IMFrame.ShowError(e);
                return false;
            }


            return true;
        }

        /// <summary>
        /// A key goes first to TabMoveGridMove with FocusedGrid2, _flexH and _flexD, and a non-null
        /// result means it was handled there. Otherwise F11 runs the same handler as the
        /// EXEC_PROCEDURE toolbar button with a null argument, and other keys are ignored here.
        /// </summary>
        protected override void OnUIKeyDown(Selneza.Asp.Windows.Base.Events.UIKeyEventArgs keyData)
        {                     
            if (TabMoveGridMove(keyData, FocusedGrid2, _flexH, _flexD) != null) return;


            switch (keyData.Key)
            {
                case Keys.F11:
                    OnToolBarCustom(buttonEXEC_PROCEDURE, null);
                    break;
            }
        }

        /// <summary>
        /// Turns an empty ToString result into null. DBNull.Value also maps to null because its
        /// ToString is empty. A null argument throws NullReferenceException.
        /// </summary>
        public String EmptyToNull(Object value)
        {
            return value.ToString() == "" ? null : value.ToString();
        }


        /// <summary>
        /// Empty text becomes 0. Any other text is read by decimal.Parse using the current culture,
        /// so text such as "abc" throws FormatException, and a null argument throws
        /// NullReferenceException.
        /// </summary>
        public decimal EmptyToZero(Object value)
        {
            return decimal.Parse(value.ToString() == "" ? "0" : value.ToString());
        }

        /// <summary>
        /// Acts only on events from _flexMain, and only when _flexD and oneCondition exist.
        /// oneCondition is enabled when rowIndex is past the fixed rows and the row's SQ value is
        /// not empty, and disabled otherwise. The &amp;&amp; stops SQ from being read on fixed
        /// rows. A sender that is not a FlexGrid, or a null SQ, raises an exception that goes to
        /// ShowError.
        /// </summary>
        private void oneGrid_EnableByFlexCode(object sender, int rowIndex)
        {
            try
            {
                if (sender != null)
                {
                    FlexGrid oGrid = (FlexGrid)sender;

                    if (oGrid.Equals(_flexMain))
                    {
                        if (_flexD != null && oneCondition != null)
                        {
                            oneCondition.Enabled = rowIndex >= oGrid.Rows.Fixed && oGrid[rowIndex, "SQ"].ToString() != "" ? true : false;
                            
                        }
                    }

                }
            }
            catch (Exception e)
            {
                IGlobal.IMFrame.ShowError(e);
            }

        }

        /// <summary>
        /// Adds a data row to _flexMain with these defaults: the current company code, LINEPRINT
        /// "1", ORIENT "2" (which Make_RDF treats as the wider layout), margins of 10 and 20, and
        /// PRINT_RATE 100. It then passes strColumn and bFocus to AddFinished. Errors are shown
        /// through ShowError, not rethrown.
        /// </summary>
        private void _flexMain_AddNewRow(string strColumn, bool bFocus = false)
        {
            try
            {
                DataRow newRow = _flexMain.AddDataRow();
                newRow["CO_CD"] = IGlobal.InfoCompany.CompanyCode;
                newRow["LINEPRINT"] = "1";
                newRow["ORIENT"] = "2";
                newRow["LEFTMARGIN"] = 10;
                newRow["TOPMARGIN"] = 20;
                newRow["PRINT_RATE"] = 100;
                _flexMain.AddFinished(strColumn, bFocus);
            }
            catch (Exception e)
            {
                IGlobal.IMFrame.ShowError(e);
            }
        }
    }
}
