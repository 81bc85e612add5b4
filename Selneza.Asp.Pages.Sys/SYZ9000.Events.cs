/*
 * Runs a screen that keeps report definitions (title, query text, print layout) in `_flexMain`.
 * Choosing a definition turns its query text into condition inputs on `oneCondition`. Searching
 * fills `_flexH`, and a header row fills `_flexD`. `InitGridD_CROSSTAB` pivots the result table
 * `m_dtData` around one series column before `_flexD` shows it. Toolbar overrides run the search,
 * delete a definition together with its saved grid styles and print files, print, and move focus
 * back one level at a time on close.
 */
using System;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Selneza.BCL.Windows.Controls;
using Selneza.Asp.Windows.Base;
using Selneza.Asp.Windows.Base.ConstVariable;
using static Selneza.Asp.Windows.Base.IGlobal;
using Selneza.Asp.Windows.Base.Style;
using Selneza.Asp.Pages.Common;
using Selneza.Asp.Windows.OneControls.FlexGrids;
using Selneza.Asp.Windows.AutoPrint;

using C1.Win.C1FlexGrid;

namespace Selneza.Asp.Pages.Sys {
    public partial class SYZ9000 : Selneza.Asp.Windows.Forms.PageBase {

        /// <summary>
        /// CROSSTAB 계산하여 
        /// </summary>
        private void InitGridD_CROSSTAB() {
            // Pivots `m_dtData` in three passes. First it sorts the source columns into common
            // columns, one series column and value columns. Then it builds `m_CROSSTAB_Col_Info`
            // and the two `_flexD` header rows, one column group per distinct series value. Last
            // it folds the source rows into a new table, and that table replaces `m_dtData`.
            int cntTotalCol = m_dtData.Columns.Count;
            int iCommonColLength = 0;
            int iCROSSTABColLength = 0;
            int[] iOriginColNum = null;
            string strCROSSTABSERIES = null;
            int iCntVALUES = 0;
            int[] iVALUES_ColNum = null;
            // If more than one column is flagged as the series, the last one found wins.
            for (int i = 0; i < cntTotalCol; i++) {
                if (IsCROSSTABSERIESField(i)) strCROSSTABSERIES = m_dtData.Columns[i].ColumnName;
            }
            for (int i = 0; i < cntTotalCol; i++) if (IsCROSSTABVALUESField(i)) iCntVALUES++;

            // Assumes exactly one series column. Every column that is neither the series nor a
            // value is treated as common.
            iCommonColLength = cntTotalCol - 1 - iCntVALUES;
            iOriginColNum = new int[iCommonColLength];
            iCommonColLength = 0;
            // `iOriginColNum` maps each pivot position for a common column back to its source
            // column index. `iVALUES_ColNum` does the same for value columns, kept in source
            // order.
            for (int i = 0; i < cntTotalCol; i++) if (!IsCROSSTABSERIESField(i) && !IsCROSSTABVALUESField(i)) { iOriginColNum.SetValue(i, iCommonColLength); iCommonColLength++; }
            iVALUES_ColNum = new int[iCntVALUES];
            iCntVALUES = 0;
            for (int i = 0; i < cntTotalCol; i++) if (IsCROSSTABVALUESField(i)) { iVALUES_ColNum.SetValue(i, iCntVALUES); iCntVALUES++; }

            // Sorting by the series column and then calling `ToTable(true, ...)` yields each
            // distinct series value once, in sorted order. Only rows in the `Unchanged` state
            // count.
            DataView view = new DataView(m_dtData, null, strCROSSTABSERIES, DataViewRowState.Unchanged);
            DataTable dt = view.ToTable(true, strCROSSTABSERIES);
            // Example: 2 common columns, value columns A and B, and series values X and Y give 2 +
            // 2*2 = 6 columns. The order is common, common, A_0, B_0, A_1, B_1.
            iCROSSTABColLength = iCommonColLength + iCntVALUES * dt.Rows.Count;
            m_CROSSTAB_Col_Info = new Selneza.Asp.Pages.Sys.SYZ9000.struct_CROSSTAB_Col_Info[iCROSSTABColLength];

            for (int i = 0; i < iCROSSTABColLength; i++) {
                m_CROSSTAB_Col_Info[i].iCol = i;
                if (i < iCommonColLength) {
                    m_CROSSTAB_Col_Info[i].bIsCommon = true;
                    m_CROSSTAB_Col_Info[i].iOriginCol = iOriginColNum[i];
                    m_CROSSTAB_Col_Info[i].strFieldName = m_dtData.Columns[iOriginColNum[i]].ColumnName;
                    m_CROSSTAB_Col_Info[i].strTitle_0 = GetFieldName(m_CROSSTAB_Col_Info[i].iOriginCol);
                    m_CROSSTAB_Col_Info[i].strTitle_1 = GetFieldName(m_CROSSTAB_Col_Info[i].iOriginCol);
                } else {
                    m_CROSSTAB_Col_Info[i].bIsCommon = false;
                    // Value columns repeat every `iCntVALUES` positions. The remainder selects the
                    // value column; the quotient selects the series value. For position 4 in the
                    // example, (4-2)%2=0 gives A and (4-2)/2=1 gives Y, so the name is "A_1" and
                    // the title is "Y".
                    m_CROSSTAB_Col_Info[i].iOriginCol = iVALUES_ColNum[(i - iCommonColLength) % iCntVALUES];
                    m_CROSSTAB_Col_Info[i].strFieldName = m_dtData.Columns[iVALUES_ColNum[(i - iCommonColLength) % iCntVALUES]].ColumnName + "_" + ((i - iCommonColLength) / iCntVALUES).ToString();
                    m_CROSSTAB_Col_Info[i].strTitle_0 = dt.Rows[(i - iCommonColLength) / iCntVALUES][strCROSSTABSERIES].ToString();
                    m_CROSSTAB_Col_Info[i].strTitle_1 = GetFieldName(m_CROSSTAB_Col_Info[i].iOriginCol);
                }
            }
            // The unique ID carries the page code and the selected definition's `SQ`.
            // `OnToolBarDelete` rebuilds the same ID to remove the saved style.
            _flexD.EnabledUserStyle = false;
            _flexD.UniqueID = "_flexD_" + base.InfoPage.PageCode + "_" + _flexMain["SQ"];
            _flexD.DataSource = null;
            _flexD.SetStart(2, 2, iCROSSTABColLength + 2, 1, false);
            _flexD[0, _flexD.Cols.Fixed] = "S";
            _flexD[1, _flexD.Cols.Fixed] = "S";

            // Header row 0 holds the series value or the common field title. Row 1 holds the field
            // title. The aggregation below reads row 0 back to find the series of each column.
            for (int i = 0; i < m_CROSSTAB_Col_Info.Length; i++) {
                _flexD[0, i + _flexD.Cols.Fixed + 1] = m_CROSSTAB_Col_Info[i].strTitle_0;
                _flexD[1, i + _flexD.Cols.Fixed + 1] = m_CROSSTAB_Col_Info[i].strTitle_1;
            }
            // Fixed cells with equal text merge only where the row or column allows it. Adjacent
            // columns of one series merge across row 0. The leading column and the common columns,
            // whose two titles are equal, merge down through both header rows.
            _flexD.FlexGridV2.AllowMerging = AllowMergingEnum.Fixed;
            _flexD.Rows[0].AllowMerging = true;
            for (int j = 0; j < iCommonColLength + 1; j++) _flexD.Cols[_flexD.Cols.Fixed + j].AllowMerging = true;

            _flexD.SetFooterBaseRowIndex(1);
            _flexD.SetColStyleCheck(1, "S");
            for (int i = 0; i < iCROSSTABColLength; i++) {
                // A length of -1 falls back to the larger of the field title length and the source
                // column's `MaxLength`.
                int iLength = GetFieldLength(m_CROSSTAB_Col_Info[i].iOriginCol);

                if (iLength == -1)
                    iLength = m_CROSSTAB_Col_Info[i].strTitle_1.Length > m_dtData.Columns[m_CROSSTAB_Col_Info[i].iOriginCol].MaxLength ? 
                              m_CROSSTAB_Col_Info[i].strTitle_1.Length : m_dtData.Columns[m_CROSSTAB_Col_Info[i].iOriginCol].MaxLength;

                switch (m_dtData.Columns[m_CROSSTAB_Col_Info[i].iOriginCol].DataType.FullName) {
                    case "System.Int32":
                        // Number columns get 7 units per character plus one, plus one extra per
                        // three digits for group separators. Length 10 gives 11*7 + 9/3 = 80. A
                        // length of zero or less gives width 0.
                        _flexD.SetColStyle(i + 2, m_CROSSTAB_Col_Info[i].strFieldName, iLength > 0 ? (iLength + 1) * 7 + (iLength - 1) / 3 : 0, false, "##,##0", 17, !IsZERO2NULLField(m_CROSSTAB_Col_Info[i].iOriginCol), TextAlignEnum.RightCenter);
                        if (IsSUMField(m_CROSSTAB_Col_Info[i].iOriginCol)) _flexD.SetFooter(0, m_CROSSTAB_Col_Info[i].strFieldName, MergeSort.CalcuEnums.Sum, HorizontalAlignment.Right);
                        break;
                    case "System.Decimal":
                        // With no code from `GetCtr_nb_XX`, decimals show up to six fractional
                        // digits. Otherwise the format comes from the system format code.
                        if (GetCtr_nb_XX(m_CROSSTAB_Col_Info[i].iOriginCol).Equals(""))
                            _flexD.SetColStyle(i + 2, m_CROSSTAB_Col_Info[i].strFieldName, iLength > 0 ? (iLength + 1) * 7 + (iLength - 1) / 3 : 0, false, "##,##0.######", 17, !IsZERO2NULLField(m_CROSSTAB_Col_Info[i].iOriginCol), TextAlignEnum.RightCenter);
                        else
                            _flexD.SetColStyle(i + 2, m_CROSSTAB_Col_Info[i].strFieldName, iLength > 0 ? (iLength + 1) * 7 + (iLength - 1) / 3 : 0, false, InfoConfig.SFormat.GetSysCode("L", GetCtr_nb_XX(m_CROSSTAB_Col_Info[i].iOriginCol)), 17, !IsZERO2NULLField(m_CROSSTAB_Col_Info[i].iOriginCol), TextAlignEnum.RightCenter);
                        if (IsSUMField(m_CROSSTAB_Col_Info[i].iOriginCol)) _flexD.SetFooter(0, m_CROSSTAB_Col_Info[i].strFieldName, MergeSort.CalcuEnums.Sum, HorizontalAlignment.Right);
                        break;
                    case "System.DateTime":
                        _flexD.SetColStyle(i + 2, m_CROSSTAB_Col_Info[i].strFieldName, iLength > 0 ? (iLength + 1) * 7 : 0, false);
                        break;
                    default:
                        if (IsDATEMASKField(m_CROSSTAB_Col_Info[i].iOriginCol)) _flexD.SetColStyle(i + 2, m_CROSSTAB_Col_Info[i].strFieldName, iLength > 0 ? (iLength + 1) * 7 : 0, false, InfoConfig.SFormat.YearMonthDay);
                        else _flexD.SetColStyle(i + 2, m_CROSSTAB_Col_Info[i].strFieldName, iLength > 0 ? (iLength + 1) * 7 : 0, false);
                        break;
                }
            }

            _flexD.SetEnd(EndStyle.Default);
            _flexD.EnabledSortNSubTotal = true;
            _flexD.EnabledAutoPrint = true;

            // The output table has one column per pivot position, named `strFieldName` and typed
            // like its source column.
            DataTable dtTemp = new DataTable("CROSSTAB");
            for (int i = 0; i < iCROSSTABColLength; i++) dtTemp.Columns.Add(m_CROSSTAB_Col_Info[i].strFieldName, 
                                                                            m_dtData.Columns[m_CROSSTAB_Col_Info[i].iOriginCol].DataType);

            bool bAddTempRow = true;
            DataRow dtRowTemp = null;
            // Each source row is merged into the first output row whose common columns all equal
            // its own. If no output row matches, the source row starts a new one.
            foreach(DataRow row in m_dtData.Rows) {
                bAddTempRow = false;
                foreach(DataRow rowTemp in dtTemp.Rows) {
                    bAddTempRow =true;
                    for(int j = 0;j<iCommonColLength;j++)
                        if(!rowTemp[j].Equals(row[iOriginColNum[j]])) bAddTempRow = false;
                    // With no common columns a match is never recorded, so every source row gets
                    // its own output row.
                    if(iCommonColLength > 0) if(bAddTempRow) {bAddTempRow = true;dtRowTemp = rowTemp; break;}
                    bAddTempRow = false;
                }
                if(bAddTempRow==true) {
                    // Only columns whose header-row-0 series value equals the row's series value
                    // receive data. Other series columns in the row stay empty.
                    for(int j=iCommonColLength;j<iCROSSTABColLength;j++) 
                        if(_flexD[0,j+_flexD.Cols.Fixed+1].Equals(row[strCROSSTABSERIES])) {
                            switch (m_dtData.Columns[m_CROSSTAB_Col_Info[j].iOriginCol].DataType.FullName) {
                                // Numeric values are summed, with empty treated as zero. Two
                                // source rows holding 3 and 4 for the same keys and series give 7.
                                case "System.Int32": case "System.Decimal": dtRowTemp[j] = EmptyToZero(dtRowTemp[j]) + 
                                                                                          EmptyToZero(row[m_CROSSTAB_Col_Info[j].iOriginCol]);break;
                                // Non-numeric values keep the greatest by string comparison. An
                                // existing "A" is replaced by "B", but not the other way round.
                                default:     if(dtRowTemp[j].ToString().CompareTo(row[m_CROSSTAB_Col_Info[j].iOriginCol].ToString()) < 0) 
                                                dtRowTemp[j] = row[m_CROSSTAB_Col_Info[j].iOriginCol]; break;
                            }
                        }
                } else {
                    // A new output row copies the common key values, then fills the cells for its
                    // series the same way as above.
                    DataRow newRow = dtTemp.NewRow();
                    for(int j = 0;j<iCommonColLength;j++) newRow[j] = row[iOriginColNum[j]];
                    for(int j=iCommonColLength;j<iCROSSTABColLength;j++) 
                         if(_flexD[0,j+2].Equals(row[strCROSSTABSERIES])) {
                            switch (m_dtData.Columns[m_CROSSTAB_Col_Info[j].iOriginCol].DataType.FullName) {
                                case "System.Int32": case "System.Decimal": newRow[j] = EmptyToZero(newRow[j]) + 
                                                                                        EmptyToZero(row[m_CROSSTAB_Col_Info[j].iOriginCol]);break;
                                default:     if(newRow[j].ToString().CompareTo(row[m_CROSSTAB_Col_Info[j].iOriginCol].ToString()) < 0) 
                                                newRow[j] = row[m_CROSSTAB_Col_Info[j].iOriginCol]; break;
                            }
                    }
                    dtTemp.Rows.Add(newRow);
                }
            }
            // From here on `m_dtData` holds the pivoted table. The column indices computed above
            // refer to the old layout.
            this.m_dtData = dtTemp.Copy();
        }
        #region _flexMain EVENT
        /// <summary>
        /// Saves or deletes a `_flexMain` row through stored procedures. Parameters are positional
        /// arrays, so their order must match what each procedure expects.
        /// </summary>
        private void _flexMain_DBHandler(object sender, FlexGridDBEvents e)
        {
            try
            {
                if (e.DBAction == DBAction.Insert || e.DBAction == DBAction.Update)
                {
                    object[] objParam = new object[18];
                    DataRow row = (DataRow)e.Value;                    

                    _flexMain_MakeParam(objParam, row, e.DBAction);
                    
                    if (e.DBAction == DBAction.Update)
                    {
                        string[] retCode = (string[])IMFrame.Invoke("USP_SYZ9000_MAIN_UPDATE",
                                                                   objParam);
                    }
                    else
                    {
                        string[] retCode = (string[])IMFrame.Invoke("USP_SYZ9000_MAIN_INSERT",
                                                                   objParam);
                        // Insert returns the new key as the first element. Writing it back to `SQ`
                        // lets later updates and deletes of this row address it.
                        row["SQ"] = retCode[0];
                    }

                }
                else if (e.DBAction == DBAction.Delete)
                {
                    // Delete needs only language, company, page code and the row key.
                    object[] objParam = new object[4];

                    int j = 0;
                    DataRow row = (DataRow)e.Value;

                    objParam[j++] = GlobalConfig.CApplication.Language;
                    objParam[j++] = InfoCompany.CompanyCode;
                    objParam[j++] = CurrentPage.PageCode;
                    objParam[j++] = EmptyToZero(row["SQ"]);
                    IMFrame.Invoke("USP_SYZ9000_MAIN_DELETE",
                                                     objParam);
                }
            }
            catch (System.Exception CommonException)
            {
                IMFrame.ShowError(CommonException);
                // Reports the failure back to the grid so it does not treat the row as saved.
                e.Success = false;
            }
        }

        /// <summary>
        /// Fills the 18 insert/update parameters in procedure order. Numeric fields go through
        /// `EmptyToZero`, text fields through `EmptyToNull`, and `ORIENT` is passed unchanged.
        /// </summary>
        private int _flexMain_MakeParam(object[] objParam, DataRow row, DBAction dbAction)
        {
            try
            {
                int i = 0;
                objParam[i++] = GlobalConfig.CApplication.Language;
                objParam[i++] = InfoCompany.CompanyCode;
                objParam[i++] = CurrentPage.PageCode;
                objParam[i++] = EmptyToZero(row["SQ"]);
                objParam[i++] = EmptyToNull(row["TITLE_NM"]);
                objParam[i++] = EmptyToNull(row["TITLE_NMK"]);
                objParam[i++] = EmptyToNull(row["QUERY_TX"]);
                objParam[i++] = EmptyToNull(row["QUERY_TXK"]);
                objParam[i++] = EmptyToNull(row["REMARK_DC"]);
                objParam[i++] = EmptyToNull(row["PRINT_NO"]);
                objParam[i++] = row["ORIENT"];
                objParam[i++] = EmptyToZero(row["LEFTMARGIN"]);
                objParam[i++] = EmptyToZero(row["TOPMARGIN"]);
                objParam[i++] = EmptyToZero(row["PRINT_RATE"]);
                objParam[i++] = EmptyToNull(row["FILE_RDS"]);
                objParam[i++] = EmptyToZero(row["LISTCOUNT"]);
                objParam[i++] = EmptyToZero(row["LISTHEIGHT"]);
                objParam[i++] = EmptyToNull(row["LINEPRINT"]);
                // Returns the number of parameters written, or -1 after showing an error.
                return i;
            }
            catch (System.Exception CommonException)
            {
                IMFrame.ShowError(CommonException);
                return -1;
            }
        }

        /// <summary>
        /// Entering the definition list clears both result grids. It also disables the buttons that
        /// act on a query result and leaves the SQL dialog button available.
        /// </summary>
        private void _flexMain_Enter(object sender, System.EventArgs e)
        {
            try
            {
                _flexD.ClearRow();
                _flexH.ClearRow();
                buttonCOPY_TO_MENU.Enabled = false;
                buttonCOPY.Enabled = false;
                buttonEXEC_PROCEDURE.Enabled = false;
                buttonINIT_DEFULT_RDF.Enabled = false;
                buttonOpen_SQL_Dlg.Enabled = true;
            }
            catch (System.Exception CommonException)
            {
                IMFrame.ShowError(CommonException);
            }
        }

        private void _flexMain_AfterRowChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            try
            {
                // Builds the condition inputs from the new row's query text after turning each "
                // \r " back into a CRLF line break.
                string strText = _flexMain[e.NewRange.r1, CL("QUERY_TX")].ToString();
                CreateOneGrid(strText.Replace(" \r ", "\r\n"));
            }
            catch (System.Exception CommonException)
            {
                IMFrame.ShowError(CommonException);
                // Cancelling keeps the grid on the previous row when the conditions cannot be
                // built.
                e.Cancel = true;
            }
        }

        #endregion

        /// <summary>
        /// Entering the conditions clears both result grids. It also calls the enable helper for
        /// each grid with -1 instead of a row index.
        /// </summary>
        private void oneCondition_Enter(object sender, System.EventArgs e) {
            try {
                _flexD.ClearRow();
                _flexH.ClearRow();
                oneGrid_EnableByFlexCode(_flexD, -1);
                oneGrid_EnableByFlexCode(_flexH, -1);
                buttonCOPY_TO_MENU.Enabled = false;
                buttonCOPY.Enabled = false;
                buttonINIT_DEFULT_RDF.Enabled = false;
                buttonOpen_SQL_Dlg.Enabled = true;
            } catch (Exception exception) {
                IMFrame.ShowError(exception);
            }

        }
        private void oneCondition_BeforeItemFocusChange(object sender, Selneza.Asp.Windows.OneControls.OneGrids.Events.ItemFocusEventArgs e) {
            // Shift+Tab on the last enabled condition starts the search instead of moving focus.
            if (e.KeyDirection == KeyDirectionEnums.ShiftTab
                && e.Control == oneCondition.GetEnabledLastControl()) {
                OnToolBarSelect();
                e.Cancel = true;
            }
        }
        

        private void oneCondition_SizeChanged(object sender, System.EventArgs e) {
            // Runs only after conditions exist and only when the width has really changed.
            // Height-only changes are ignored.
            if (m_oCondition == null) return;
            if (oneCondition.Size.Width == m_szOCondition.Width) return;
            m_szOCondition = oneCondition.Size;

            // Each edit part is widened to fill what the label leaves, minus a margin.
            // `m_Condition_Item[i]` describes `m_oCondition[i]`. With width 300 and label 80, a
            // text box gets 210 and a text-with-button control gets 190.
            for (int i = 0; i < m_oCondition.Length; i++) {
                switch (m_Condition_Item[i].ctrlType) {
                    case enum_ControlType.L_Combo:
                        ((Selneza.Asp.Windows.BpControls.L_Combo)m_oCondition[i]).AControl.Width = m_oCondition[i].Width -
                            ((Selneza.Asp.Windows.BpControls.L_Combo)m_oCondition[i]).Label.Size.Width - 10;
                        break;
                    case enum_ControlType.L_CurrencyText:
                        ((Selneza.Asp.Windows.BpControls.L_CurrencyText)m_oCondition[i]).AControl.Width = m_oCondition[i].Width -
                            ((Selneza.Asp.Windows.BpControls.L_CurrencyText)m_oCondition[i]).Label.Size.Width - 10;
                        break;
                    case enum_ControlType.L_Text:
                        ((Selneza.Asp.Windows.BpControls.L_Text)m_oCondition[i]).AControl.Width = m_oCondition[i].Width -
                            ((Selneza.Asp.Windows.BpControls.L_Text)m_oCondition[i]).Label.Size.Width - 10;
                        break;
                    case enum_ControlType.L_Text_Button:
                        ((Selneza.Asp.Windows.BpControls.L_Text_Button)m_oCondition[i]).AControl.Width = m_oCondition[i].Width -
                            ((Selneza.Asp.Windows.BpControls.L_Text_Button)m_oCondition[i]).Label.Size.Width - 30;
                        break;
                    // Here the trailing text part takes the rest after the label, the first edit
                    // part and a 30 margin.
                    case enum_ControlType.L_Text_Button_Text:
                        ((Selneza.Asp.Windows.BpControls.L_Text_Button_Text)m_oCondition[i]).CControl.Width = m_oCondition[i].Width -
                            ((Selneza.Asp.Windows.BpControls.L_Text_Button_Text)m_oCondition[i]).Label.Size.Width -
                            ((Selneza.Asp.Windows.BpControls.L_Text_Button_Text)m_oCondition[i]).AControl.Width - 30;
                        break;
                    default:
                        break;
                }
            }
        }

        private void _flexH_AfterRowChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e) {
            try {
                // Loads the detail grid for the newly selected header row, then returns focus to
                // the header grid.
                SelectDetail(e.NewRange.r1);
                _flexH.Focus();
            } catch (System.Exception CommonException) {
                IMFrame.ShowError(CommonException);
                e.Cancel = true;
            }
        }
        private void _flexD_AfterRowChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e) {
            try {
                // Passes the new detail row index to the enable helper.
                oneGrid_EnableByFlexCode(_flexD, e.NewRange.r1);
            } catch (System.Exception CommonException) {
                IMFrame.ShowError(CommonException);
                e.Cancel = true;
            }
        }

        private void _flexD_PopupClick(object sender, Selneza.Asp.Windows.OneControls.FlexGrids.Events.PopupClickEventArgs e)
        {
            // Prints with argument 1 from the popup. The toolbar print uses 0.
            if (e.EventType == Selneza.Asp.Windows.OneControls.FlexGrids.Events.PopupClickEventArgs.PopupEventType.Print)
            {
                PrintProc(1);
            }
        }

        #region Function Call
        protected override void OnToolBarSelect() {
            // Skips the search while the last definition row is a pending insert or update.
            if (_flexMain.IsLastRow)
                if (_flexMain.GetCheckState() == CHECK_STATE.UPDATE ||
                    _flexMain.GetCheckState() == CHECK_STATE.INSERT) return;


            // `m_bSearching` blocks a second search from starting while one is running. The search
            // runs only if `SaveMsgAction` returns true.
            if (m_bSearching) return;
            m_bSearching = true;

            if (SaveMsgAction()) SelectHeader(true);

            m_bSearching = false;
        }

        /// <summary>
        /// Deleting a definition needs a password and a confirmation that defaults to No. It then
        /// removes the grid row, the saved `_flexH`/`_flexD` styles and the matching print files.
        /// </summary>
        protected override void OnToolBarDelete() {
            try {
                // 패스워드 체크
                using (SYZ9000_PASSWORD_Dlg dlg = new SYZ9000_PASSWORD_Dlg())
                if (dlg.ShowDialog() == DialogResult.OK) {
                    if (IMFrame.ShowMsg(
                        LangUtil.GetLangString(GlobalConfig.CApplication.Language, "SYZ9000", 1002, "선택된 보고서를 삭제하시겠습니까?"),
                        MessageBoxButtons.YesNo,
                        Selneza.Asp.Windows.Forms.Msg.IconType.Question,
                        DialogResult.No) == DialogResult.Yes) {

                        // These names read `SQ` from the current row, so they must be built before
                        // `Remove` changes the current row.
                        string strFlexHName = "_flexH_" + base.InfoPage.PageCode + "_" + _flexMain["SQ"];
                        string strFlexDName = "_flexD_" + base.InfoPage.PageCode + "_" + _flexMain["SQ"];
                        // `SQ` is zero-padded to three digits when it is numeric. Page code
                        // "ABC12" with `SQ` 7 gives the pattern "SYZ9ABC_0070*.rdf".
                        string strFileName = "SYZ9" + base.InfoPage.PageCode.Substring(0, 3) + "_" + String.Format("{0:000}", _flexMain["SQ"]) + "0*.rdf";
                        _flexMain.Remove(_flexMain.Row);
                        // Removes the styles stored for this form under the two grid IDs, then
                        // saves the style list.
                        SFStyle style = IGlobal.SFStyleList.GetSFStyle(base.Name);
                        style.SFFlexList.RemoveSFFlex(strFlexHName, base.Name);
                        style.SFFlexList.RemoveSFFlex(strFlexDName, base.Name);
                        style.Save();

                        string strSrcPath = IGlobal.InfoSys.ExecuteDir + "Print\\" + GlobalConfig.CApplication.Language + "\\";
                        string strDefPath = IGlobal.InfoSys.ExecuteDir + "Print\\" + GlobalConfig.CApplication.Language + "\\Def\\";
                        string strUserPath = IGlobal.InfoSys.ExecuteDir + "Print\\" + GlobalConfig.CApplication.Language + "\\User\\";

                        // Deletes matching files from the language print folder and its Def and
                        // User subfolders. Folders that do not exist are skipped.
                        foreach (string strPath in new string[] { strSrcPath, strDefPath, strUserPath })
                            if (System.IO.Directory.Exists(strPath))
                                foreach (string strFile in System.IO.Directory.GetFiles(strPath, strFileName))
                                    System.IO.File.Delete(strFile);
                    }
                }
                else {
                    // A cancelled password dialog only repaints the split container.
                    splitContainer2.Refresh();
                    return;
                }

            } catch (System.Exception e) {
                IMFrame.ShowError(e);
            }
        }
        protected override void OnToolBarPrint() {
            PrintProc(0);
        }

        public override bool OnToolBarClose() {
            // Close steps back one level at a time. From a result grid, focus returns to the
            // conditions, or to `_flexMain` if they cannot take focus, and the page stays open.
            if (_flexH.Focused || _flexD.Focused) {
                if (oneCondition.CanFocus) oneCondition.SetFocusEnabledFirstControl();
                else _flexMain.Focus();
                return false;
            }

            if (oneCondition.Focused) {
                // From the conditions, the page closes only when the third and fourth characters
                // of the page code are "ZZ". Otherwise focus goes to `_flexMain`.
                if (base.InfoPage.PageCode.Substring(2, 2).Equals("ZZ")) {
                    return true;
                }
                else {
                    _flexMain.Focus();
                    return false;
                }
            }
            return true;
        }

        #endregion

    }
}
