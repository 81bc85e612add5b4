/*
 * Runs saved query definitions and shows their results, and keeps the list of those definitions
 * editable and saved. OnToolBarCustom dispatches on the button name to copy an entry elsewhere,
 * run a batch procedure, reset the default print layout or open the SQL editor. SelectMain loads
 * the list into _flexMain and disables the copy and reset buttons. SelectHeader then runs the
 * chosen query into m_dtData, decodes encoded string columns, picks a grouped, chart, crosstab or
 * plain layout, and enables those buttons again. SelectDetail filters m_dtData by the chosen
 * header row, and the save and print methods work from the current _flexMain row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

using Selneza.Asp.Windows.Base;
using Selneza.Asp.Windows.Base.TitleBar;
using Selneza.Asp.Windows;
using Selneza.Asp.Windows.Forms;
using Selneza.Asp.Windows.OneControls;
using Selneza.Asp.Windows.OneControls.FlexGrids;
using Selneza.BCL.Windows.Controls;
using Selneza.Asp.Windows.BpControls;
using C1.Win.C1FlexGrid;
using Selneza.Asp.Pages.Common;
using Selneza.Asp.Windows.Print;
using ModuleInfoManagerCom;
using System.IO;

namespace Selneza.Asp.Pages.Sys
{
    public partial class SYZ9000 : PageBase
    {
        #region Button Event -----------------------------------------------------------
        /// <summary>
        /// Handles custom toolbar buttons by comparing the sender's Name with each branch's button
        /// name; an unmatched name falls through and does nothing.
        /// </summary>
        protected override void OnToolBarCustom(object sender, EventArgs e)
        {
            Control btn = (Control)sender;

            // A hidden or disabled button does nothing, so the copy and reset actions cannot run
            // while SelectMain has them disabled.
            if (btn == null || !btn.Visible || !btn.Enabled)
            {
                return;
            }

            if (btn.Name == "buttonCOPY_TO_MENU")
            {
                //Serial Check
                try
                {
                    InfoLicense il = new InfoLicense();
                    CModuleInfoClass cModuleInfo = new CModuleInfoClass();
                    // Decrypt loads the module list from two configuration values; its ModuleCount
                    // then sizes the array that GetModuleList fills by reference.
                    cModuleInfo.Decrypt(IGlobal.InfoConfig.GetSdbCfg("KEY_LOCK_NB"), IGlobal.InfoConfig.GetSdbCfg("MOD_CNT_ENC"));

                    StringBuilder sb_module = new StringBuilder();
                    Array moduleArray = new ModuleInfo[(int)cModuleInfo.ModuleCount];
                    cModuleInfo.GetModuleList(ref moduleArray);

                    // Each module name is followed by a pipe, so modules AC and HR give "AC|HR|",
                    // and this string goes to the target query as its second parameter.
                    foreach (ModuleInfo moduleInfo in moduleArray)
                    {
                        sb_module.Append(moduleInfo.szModuleName + "|");
                    }

                    object[] parameters = { IGlobal.GlobalConfig.CApplication.Language, sb_module.ToString() };
                    // The returned table must contain MODULE_NM and MENU_NM for display, and also
                    // MODULE_CD, MENU_CD and MENU_POS, which are read after a row is picked.
                    DataTable dt = (DataTable)IGlobal.IMFrame.Invoke("USP_SYZ9000_TARGET_MENU_POS_SELECT", parameters);
                    CustomHelpDialog chd = new CustomHelpDialog(dt);
                    chd.SetColName(new string[2] { LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1071, "모듈"), LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1083, "메뉴") });
                    chd.SetColMappingName(new string[] { "MODULE_NM", "MENU_NM" });
                    chd.SetColSize(new int[] { 88, 168 });
                    // With single selection, DataRow refers to exactly one picked row.
                    chd.CanMultiSelect = false;
                    chd.VisibleNumber = false;
                    chd.TitleText = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1073, "모듈-메뉴 선택");
                    if (chd.ShowDialog() == DialogResult.OK)
                    {
                        // Pressing OK with no row chosen does nothing.
                        if (chd.DataRow != null)
                        {
                            // The current _flexMain row's SQ, passed through EmptyToZero,
                            // identifies the source entry; the module, menu and position of the
                            // picked row name the target.
                            parameters = new object[] { IGlobal.GlobalConfig.CApplication.Language, IGlobal.InfoCompany.CompanyCode,
                                                      this.InfoPage.PageCode,
                                                      EmptyToZero(_flexMain["SQ"]),
                                                      chd.DataRow["MODULE_CD"].ToString(),
                                                      chd.DataRow["MENU_CD"].ToString(),
                                                      chd.DataRow["MENU_POS"].ToString() };
                            // A failed copy shows the error and returns before the success
                            // message. Any other exception in this branch, such as from the module
                            // lookup or the dialog, reaches the outer catch and ends the handler
                            // without a message.
                            try
                            {
                                IGlobal.IMFrame.Invoke("USP_SYZ9000_MAIN_COPY_TO_MENU", parameters);
                            }
                            catch (Exception ex)
                            {
                                IGlobal.IMFrame.ShowError(ex);
                                return;
                            }
                            IGlobal.IMFrame.ShowMsg(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1084, "해당 모듈에 메뉴가 생성되었습니다. 권한설정후 사용하시기 바랍니다."));
                        }
                    }
                }
                catch
                {
                }
                return;
            }
            else if (btn.Name == "buttonCOPY")
            {
                // Works like the menu copy, but it sends no module list, and the copy targets only
                // the picked MENU_CD.
                object[] parameters = { IGlobal.GlobalConfig.CApplication.Language };
                DataTable dt = (DataTable)IGlobal.IMFrame.Invoke("USP_SYZ9000_TARGET_MENU_SELECT", parameters);
                CustomHelpDialog chd = new CustomHelpDialog(dt);
                chd.SetColName(new string[2] { LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1071, "모듈"), LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1072, "메뉴(사용자정의보고서)") });
                chd.SetColMappingName(new string[] { "MODULE_NM", "MENU_NM" });
                chd.SetColSize(new int[] { 88, 168 });
                chd.CanMultiSelect = false;
                chd.VisibleNumber = false;
                chd.TitleText = LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1073, "모듈-메뉴 선택");
                if (chd.ShowDialog() == DialogResult.OK)
                {
                    if (chd.DataRow != null)
                    {
                        parameters = new object[] { IGlobal.GlobalConfig.CApplication.Language, IGlobal.InfoCompany.CompanyCode,
                                                  this.InfoPage.PageCode,
                                                  EmptyToZero(_flexMain["SQ"]),
                                                  chd.DataRow["MENU_CD"].ToString() };
                        try
                        {
                            IGlobal.IMFrame.Invoke("USP_SYZ9000_MAIN_COPY", parameters);
                        }
                        catch (Exception ex)
                        {
                            IGlobal.IMFrame.ShowError(ex);
                            return;
                        }
                        IGlobal.IMFrame.ShowMsg(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1074, "해당 사용자정의보고서로 복사되었습니다."));
                    }
                }
                return;
            }
            else if (btn.Name == "buttonEXEC_PROCEDURE")
            {
                try
                {
                    // The progress window opens before the call and is closed on both the success
                    // path and the error path, so a failing procedure does not leave it open.
                    MsgHandler.ShowMsgProgressAuto(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1081, "일괄작업을 처리하고 있습니다.\n잠시만 기다려 주십시요."));

                    // The procedure text comes from GetQUERY with the retrieve flag set to true,
                    // the same flag a retrieve passes in SelectHeader.
                    object[] parameters = new object[3]
                    {
                              IGlobal.GlobalConfig.CApplication.Language,
                              IGlobal.InfoCompany.CompanyCode,
                              GetQUERY(m_strPROCEDURE, true)
                    };
                    IGlobal.IMFrame.Invoke("USP_SYZ9000_PROCEDURE_EXECUTE", parameters);
                    
                    MsgHandler.CloseMsgProgressAuto();
                }
                catch (Exception ex)
                {
                    MsgHandler.CloseMsgProgressAuto();
                    IGlobal.IMFrame.ShowError(ex);
                    return;
                }
                // The list is reloaded only after the procedure succeeds.
                this.OnToolBarSelect();
                return;
            }
            else if (btn.Name == "buttonINIT_DEFULT_RDF")
            {
                // Each language has a working layout folder and a Def folder that holds defaults.
                // With PageCode "ABC123" and a numeric SQ of 7, the file name is
                // "SYZ9ABC_0070.rdf".
                string subdir = string.Format(@"{0}Print\{1}\", IGlobal.InfoSys.ExecuteDir, IGlobal.GlobalConfig.CApplication.Language);
                string defdir = string.Format(@"{0}Print\{1}\Def\", IGlobal.InfoSys.ExecuteDir, IGlobal.GlobalConfig.CApplication.Language);
                string fileName = string.Format(@"SYZ9{0}_{1:000}0.rdf", this.InfoPage.PageCode.Substring(0, 3), _flexMain["SQ"]);

                // The working copy is replaced only when Make_RDF reports success, but the
                // confirmation message below is shown either way.
                if (Make_RDF(defdir + fileName))
                {
                    // File.Copy without an overwrite flag throws if the target exists, so the old
                    // working copy is deleted first.
                    if (System.IO.File.Exists(subdir + fileName))
                    {
                        System.IO.File.Delete(subdir + fileName);
                    }
                    System.IO.File.Copy(defdir + fileName, subdir + fileName);
                }
                IGlobal.IMFrame.ShowMsg(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1080, "기본양식이 초기화 되었습니다."));
                return;
            }
            else if (btn.Name == "buttonOpen_SQL_Dlg")
            {
                // There is no return after this call; control simply reaches the end of the
                // method.
                buttonOpen_SQL_Dlg_Click(sender, e);
            }
        }
        #endregion

        #region Select Routine --------------------------------------------------------
        /// <summary>
        /// Reloads the entry list. The header and detail grids are cleared too, because they show
        /// the result of an entry that is no longer selected.
        /// </summary>
        private void SelectMain()
        {
            try
            {
                this._flexD.ClearRow();
                this._flexH.ClearRow();
                this._flexMain.ClearRow();

                object[] parameters = new object[3];
                int i = 0;
                parameters[i++] = IGlobal.GlobalConfig.CApplication.Language;

                // Characters 3 and 4 of the page code decide the company. For "ABZZ12", "ZZ"
                // selects the shared company code "0000"; otherwise the logged-in company is used.
                // PageCode must have at least 4 characters, or Substring throws.
                if (this.InfoPage.PageCode.Substring(2, 2).Equals("ZZ"))
                {
                    parameters[i++] = "0000";
                }
                else
                {
                    parameters[i++] = IGlobal.InfoCompany.CompanyCode;
                }
                
                // The page code parameter is read from IGlobal.CurrentPage, while the company test
                // above uses this.InfoPage.
                parameters[i++] = IGlobal.CurrentPage.PageCode;
                
                DataTable dt = (DataTable)IGlobal.IMFrame.Invoke("USP_SYZ9000_MAIN_SELECT", parameters);
                
                _flexMain.SetDataSource(dt);
                _flexMain_AddNewRow("SQ", true);
                
                // These stay disabled until SelectHeader succeeds, and OnToolBarCustom then
                // ignores them.
                this.buttonCOPY_TO_MENU.Enabled = false;
                this.buttonCOPY.Enabled = false;
                this.buttonINIT_DEFULT_RDF.Enabled = false;
                this.buttonOpen_SQL_Dlg.Enabled = true;
            }
            catch (Exception ex)
            {
                IGlobal.IMFrame.ShowError(ex);
            }
        }

        /// <summary>
        /// Runs the selected entry's query. bIsRetrieve controls whether a progress window is shown
        /// and is also passed to every GetQUERY call.
        /// </summary>
        private void SelectHeader(bool bIsRetrieve)
        {
            try
            {
                this._flexD.ClearRow();
                this._flexH.ClearRow();

                // With no query text, the grids stay cleared and the button states stay as they
                // were.
                if (m_strQUERY.Length == 0)
                {
                    IGlobal.IMFrame.ShowMsg(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1003, "쿼리가 존재하지 않습니다."));
                    return;
                }

                if (bIsRetrieve)
                {
                    MsgHandler.ShowMsgProgressAuto(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1004, "데이터를 조회하고 있습니다.\n잠시만 기다려 주십시요."));
                }

                object[] parameters = new object[4]
                {
                              IGlobal.GlobalConfig.CApplication.Language,
                              IGlobal.InfoCompany.CompanyCode,
                              GetQUERY(m_strPROCEDURE_PRE, bIsRetrieve),
                              GetQUERY(m_strQUERY, bIsRetrieve)
                };
                
                // The pre-procedure runs only when its text is longer than 5 characters, so empty
                // or very short text is skipped.
                if ((parameters[2].ToString().Length > 5))
                {
                    object[] _parameters = new object[3]
                    {
                              IGlobal.GlobalConfig.CApplication.Language,
                              IGlobal.InfoCompany.CompanyCode,
                              parameters[2].ToString()

                    };
                    IGlobal.IMFrame.Invoke("USP_SYZ9000_PROCEDURE_EXECUTE", _parameters);
                }


                // The query text itself is invoked as the command with no parameters, and its
                // result becomes the new source table.
                m_dtOriginData = (DataTable)IGlobal.IMFrame.Invoke(GetQUERY(m_strQUERY, bIsRetrieve), null);
                
                if (m_dtOriginData.Rows.Count > 0)
                {
                    List<string> enc_columns = new List<string>();
                    // A string column counts as encoded when any one of its values passes
                    // IsEncodedData. The break stops scanning that column at the first hit, and
                    // the whole column is then passed to m_cubeEnc.Dec.
                    foreach (DataColumn dc in m_dtOriginData.Columns)
                    {
                        if (dc.DataType == typeof(System.String))
                        {
                            foreach (DataRow dr in m_dtOriginData.Rows)
                            {
                                if (IsEncodedData(dr[dc.ColumnName].ToString()))
                                {
                                    enc_columns.Add(dc.ColumnName);
                                    break;
                                }
                            }
                        }
                    }

                    if (enc_columns.Count > 0)
                    {
                        m_cubeEnc.Dec(m_dtOriginData, enc_columns.ToArray());
                    }
                }

                // m_dtData refers to the same decoded table, not a copy. The grids receive Copy()
                // results, so grid edits do not change it.
                m_dtData = m_dtOriginData;

                bool bCROSSTABSERIES = false;
                bool bCROSSTABVALUES = false;
                // A crosstab needs at least one series field and at least one values field
                // anywhere among the columns; one without the other keeps the plain layout.
                for (int i = 0; i < m_dtData.Columns.Count; i++)
                {
                    if (IsCROSSTABSERIESField(i))
                    {
                        bCROSSTABSERIES = true;
                    }
                    if (IsCROSSTABVALUESField(i))
                    {
                        bCROSSTABVALUES = true;
                    }
                }

                if (bCROSSTABSERIES && bCROSSTABVALUES)
                {
                    m_bIsCROSSTAB = true;
                }
                else
                {
                    m_bIsCROSSTAB = false;
                }
                
                bool bCHARTSERIES = false;
                bool bCHARTXPOINT = false;
                bool bCHARTVALUES = false;
                for (int i = 0; i < m_dtData.Columns.Count; i++)
                {
                    if (IsCHARTSERIESField(i))
                    {
                        bCHARTSERIES = true;
                    }
                    if (IsCHARTXPOINTField(i))
                    {
                        bCHARTXPOINT = true;
                    }
                    if (IsCHARTVALUESField(i))
                    {
                        bCHARTVALUES = true;
                    }
                }
                
                // A chart needs a values field plus either a series field or an x-point field.
                if ((bCHARTSERIES || bCHARTXPOINT) && bCHARTVALUES)
                {
                    m_bIsCHART = true;
                }
                else
                {
                    m_bIsCHART = false;
                }

                // The chart stays hidden unless the ungrouped chart branch below shows it.
                chartF1.Visible = false;

                // Grouping takes precedence over both the chart and the crosstab, which are not
                // used when group fields are set.
                if (m_strGROUPFields.Length > 0)
                {
                    DataView dvGR = new DataView(m_dtData);
                    // A first pass counts the group columns so the name array can be sized, and a
                    // second pass fills it in column order.
                    int j = 0;
                    for (int i = 0; i < m_dtData.Columns.Count; i++)
                    {
                        if (IsGROUPField(i))
                        {
                            j += 1;
                        }
                    }
                    string[] gr_columns = new string[j];

                    j = 0;
                    for (int i = 0; i < m_dtData.Columns.Count; i++)
                    {
                        if (IsGROUPField(i))
                        {
                            gr_columns[j++] = m_dtData.Columns[i].ColumnName;
                        }
                    }
                    // Passing true makes the table hold distinct combinations only: rows (A,1),
                    // (A,2), (B,1) grouped on the first column give header rows A and B.
                    DataTable dtGR = dvGR.ToTable(true, gr_columns);

                    // If no group columns are found, the method falls back to a single detail grid
                    // with the splitter collapsed to zero.
                    if (dtGR.Columns.Count > 0)
                    {
                        splitContainer3.SplitterDistance = splitContainer3.Height / 2;
                        splitContainer3.IsSplitterFixed = false;
                        InitGridH(true);
                        InitGridD(true, true);
                        // Only the header grid is filled here; SelectDetail fills the detail grid
                        // later from m_dtData for the chosen header row.
                        _flexH.SetDataSource(dtGR.Copy());
                        _flexH.Focus();
                    }
                    else
                    {
                        splitContainer3.SplitterDistance = 0;
                        splitContainer3.IsSplitterFixed = true;
                        InitGridD(true, false);
                        _flexD.SetDataSource(m_dtData.Copy());
                        _flexD.Focus();
                    }

                }
                else
                {
                    if (m_bIsCHART)
                    {
                        splitContainer3.SplitterDistance = splitContainer3.Height / 2;
                        splitContainer3.IsSplitterFixed = false;
                        chartF1.Visible = true;
                        SetChart1Setting(GetChartDataTable(m_dtData));
                    }
                    else
                    {
                        splitContainer3.SplitterDistance = 0;
                        splitContainer3.IsSplitterFixed = true;
                    }

                    if (m_bIsCROSSTAB)
                    {
                        InitGridD_CROSSTAB();
                    }
                    else
                    {
                        InitGridD(true, false);
                    }
                    _flexD.SetDataSource(m_dtData.Copy());
                    _flexD.Focus();
                }

                // Once a result is shown, the copy and reset buttons become usable and the SQL
                // editor button is disabled until SelectMain runs again.
                this.buttonCOPY_TO_MENU.Enabled = true;
                this.buttonCOPY.Enabled = true;
                this.buttonINIT_DEFULT_RDF.Enabled = true;
                this.buttonOpen_SQL_Dlg.Enabled = false;
                if (bIsRetrieve)
                {
                    MsgHandler.CloseMsgProgressAuto();
                }
            }
            catch (Exception ex)
            {
                // The progress window is closed only if this call opened it.
                if (bIsRetrieve)
                {
                    MsgHandler.CloseMsgProgressAuto();
                }
                IGlobal.IMFrame.ShowError(ex);
            }
        }

        /// <summary>
        /// Shows the m_dtData rows that match the given header row, by turning that row's values
        /// into a DataView row filter.
        /// </summary>
        private void SelectDetail(int iHeaderRow)
        {
            try
            {
                if (_flexH.IsQueryChildData(iHeaderRow))
                {
                    _flexD.ClearRow();

                    string strFilter = "";
                    // The scan starts one column past the fixed columns, so the first data column
                    // of the header grid never takes part in the filter.
                    for (int i = _flexH.Cols.Fixed + 1; i < _flexH.Cols.Count; i++)
                    {
                        if (_flexH.Cols[i].DataType == typeof(System.String))
                        {
                            // ISNULL makes null and empty strings match each other. Single quotes
                            // are doubled for the filter syntax, so it's becomes 'it''s'.
                            strFilter += string.Format(" AND ISNULL({0},'') = '{1}'", _flexH.Cols[i].Name.ToString(), _flexH[iHeaderRow, i].ToString().Replace("'", "''"));
                        }
                        else if (_flexH.Cols[i].DataType == typeof(System.Decimal))
                        {
                            // An empty decimal cell matches NULL; any other value is compared by
                            // equality. Columns of other types add no condition.
                            if (_flexH[iHeaderRow, i].ToString() == "")
                            {
                                strFilter += string.Format(" AND {0} IS NULL", _flexH.Cols[i].Name.ToString());
                            }
                            else
                            {
                                strFilter += string.Format(" AND {0} = {1}", _flexH.Cols[i].Name.ToString(), _flexH[iHeaderRow, i]);
                            }
                        }
                    }

                    // Removes the leading " AND " (5 characters), so " AND A = 1 AND B IS NULL"
                    // becomes "A = 1 AND B IS NULL". With no conditions, the filter stays empty.
                    if (strFilter.Length > 5)
                    {
                        strFilter = strFilter.Substring(5, strFilter.Length - 5);
                    }

                    // Only rows whose state is Unchanged pass, so added or modified rows of
                    // m_dtData are left out.
                    DataView dv = new DataView(m_dtData, strFilter, "", DataViewRowState.Unchanged);
                    DataTable dt = dv.ToTable();
                    _flexD.SetDataSource(dt.Copy());
                }
            }
            catch (Exception ex)
            {
                IGlobal.IMFrame.ShowError(ex);
            }
        } 
        #endregion

        #region Save Routine ----------------------------------------------------------
        /// <summary>
        /// Returns false only when the user agrees to save and the save fails. Declining, or having
        /// nothing pending, returns true so the caller can continue.
        /// </summary>
        private bool SaveMsgAction()
        {
            if (IsSaveData() != IsSaveType.NOT_SAVE)
            {
                if (DialogResult.Yes == IGlobal.IMFrame.ShowMsg(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1005, "저장되지 않은 항목이 있습니다.\n\n저장하시겠습니까?"),
                                                                MessageBoxButtons.YesNo, Msg.IconType.Question))
                {
                    if (!BulkInsertUpdateData())
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }


        /// <summary>
        /// Returns YES_SAVE as soon as a row with a non-empty title is in the insert or update
        /// state; otherwise it returns NOT_SAVE, and those are the only two values it produces.
        /// Rows with an empty title are ignored whatever their state.
        /// </summary>
        private IsSaveType IsSaveData()
        {
            IsSaveType iType = IsSaveType.NOT_SAVE;

            try
            {
                for (int r = _flexMain.Rows.Fixed; r < _flexMain.Rows.Count; r++)
                {
                    if (_flexMain[r, CL("TITLE_NM")].ToString() != "")
                    {
                        if (_flexMain.EqualCheckState(r, CHECK_STATE.INSERT))
                        {
                            iType = IsSaveType.YES_SAVE;
                            break;
                        }
                        else if (_flexMain.EqualCheckState(r, CHECK_STATE.UPDATE))
                        {
                            iType = IsSaveType.YES_SAVE;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                IGlobal.IMFrame.ShowError(ex);
            }

            return iType;
        }

        /// <summary>
        /// Sends all pending rows in one call and then writes the returned keys back into those
        /// rows. It returns false only when that call or the write-back throws.
        /// </summary>
        private bool BulkInsertUpdateData()
        {
            IsSaveType iType = IsSaveData();
            if (iType == IsSaveType.NOT_ACCEPT) return false;
            if (iType == IsSaveType.NOT_SAVE) return true;

            bool bRtn = true;

            try
            {
                //1.파라메타 생성
                DataTable dtInsert = new DataTable("TB_SYZ9000_MAIN_INSERT");
                // Each row of both tables holds one whole parameter array in its single "object"
                // column.
                dtInsert.Columns.Add("object", typeof(object[]));

                DataTable dtUpdate = new DataTable("TB_SYZ9000_MAIN_UPDATE");
                dtUpdate.Columns.Add("object", typeof(object[]));

                for (int r = _flexMain.Rows.Fixed; r < _flexMain.Rows.Count; r++)
                {
                    if (_flexMain[r, CL("TITLE_NM")].ToString() != "")
                    {
                        // Eighteen slots are filled by _flexMain_MakeParam for the chosen action.
                        object[] parameters = new object[18];
                        DataRow thisRow = _flexMain.GetDataRow(r);

                        if (_flexMain.EqualCheckState(r, CHECK_STATE.UPDATE))
                        {
                            DataRow drNew = dtUpdate.NewRow();
                            _flexMain_MakeParam(parameters, thisRow, DBAction.Update);

                            drNew["object"] = parameters;
                            dtUpdate.Rows.Add(drNew);
                        }
                        else if (_flexMain.EqualCheckState(r, CHECK_STATE.INSERT))
                        {
                            DataRow drNew = dtInsert.NewRow();
                            _flexMain_MakeParam(parameters, thisRow, DBAction.Insert);

                            drNew["object"] = parameters;
                            dtInsert.Rows.Add(drNew);
                        }
                    }
                }

                //2. Bulk Insert/Update
                if (dtInsert.Rows.Count > 0 || dtUpdate.Rows.Count > 0)
                {
                    object[] obj = new object[] { dtInsert, dtUpdate };
                    // The result is read as an object array: index 0 holds the new SQ values and
                    // index 1 the PRINT_NO values for the inserts, and index 2 holds the PRINT_NO
                    // values for the updates.
                    object[] obj_ret = (object[])IGlobal.IMFrame.Invoke("USP_SYZ9000_MAIN_BULK_INSERT_UPDATE", obj);

                    // This second pass uses the same row order and the same title and state tests
                    // as the first pass, so the jI-th or jU-th returned value matches the jI-th
                    // inserted or jU-th updated row. Row states must not change between the
                    // passes.
                    int jI = 0;
                    int jU = 0;
                    for (int r = _flexMain.Rows.Fixed; r < _flexMain.Rows.Count; r++)
                    {
                        if (_flexMain[r, CL("TITLE_NM")].ToString() != "")
                        {
                            DataRow thisRow = _flexMain.GetDataRow(r);

                            if (_flexMain.EqualCheckState(r, CHECK_STATE.UPDATE))
                            {
                                // If a returned array is shorter than the number of rows sent, the
                                // remaining rows get no values but are still marked STANDBY.
                                if (((int[])obj_ret[2]).Length > jU)
                                {
                                    thisRow["PRINT_NO"] = ((int[])obj_ret[2])[jU];
                                    jU++;
                                }
                                // STANDBY takes the row out of what IsSaveData counts, so it is
                                // not sent again.
                                _flexMain.SetCheckState(r, CHECK_STATE.STANDBY);
                            }
                            else if (_flexMain.EqualCheckState(r, CHECK_STATE.INSERT))
                            {
                                if (((int[])obj_ret[0]).Length > jI)
                                {
                                    thisRow["SQ"] = ((int[])obj_ret[0])[jI];
                                    thisRow["PRINT_NO"] = ((int[])obj_ret[1])[jI];
                                    jI++;
                                }
                                _flexMain.SetCheckState(r, CHECK_STATE.STANDBY);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Rows already written back and marked STANDBY before an exception keep that
                // state.
                IGlobal.IMFrame.ShowError(ex);
                bRtn = false;
            }

            return bRtn;
        } 
        #endregion

        /// <summary>
        /// Asks for a password before opening the SQL editor. A cancelled password dialog refreshes
        /// splitContainer2 and returns.
        /// </summary>
        private void buttonOpen_SQL_Dlg_Click(object sender, EventArgs e)
        {
            try
            {
                using (SYZ9000_PASSWORD_Dlg dlg_p = new SYZ9000_PASSWORD_Dlg())
                if (dlg_p.ShowDialog() != DialogResult.OK)
                {
                    this.splitContainer2.Refresh();
                    return;
                }

                SYZ9000_SQL_Dlg dlg = new SYZ9000_SQL_Dlg(this, _flexMain.GetDataTable(DT_OUTPUT.ONLY_CHANGE_DATA), _flexMain.Row);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The grid is replaced with the editor's table and saved right away.
                    _flexMain.SetDataSource(dlg.m_dtMain.Copy());

                    if (BulkInsertUpdateData())
                    {
                        // After a successful save, a new blank row is added only when the last row
                        // is already saved, so a pending new row is not duplicated. A failed save
                        // reloads the list from the database and drops the editor's changes.
                        if (_flexMain.EqualCheckState(_flexMain.Rows.Count - 1, CHECK_STATE.STANDBY))
                        {
                            _flexMain_AddNewRow("");
                        }
                    }
                    else
                    {
                        SelectMain();
                    }
                }
            }
            catch (Exception ex)
            {
                IGlobal.IMFrame.ShowError(ex);
            }
        }

        /// <summary>
        /// Prepares the print helper from the current _flexMain row. Type 0 prints with a layout
        /// file, and any other value prints without one; _PrintFlag records which was chosen.
        /// </summary>
        private void PrintProc(int type)
        {
            if (m_dtData == null || m_dtData.Rows.Count == 0)
            {
                return;
            }

            // A blank SQ, as on a new unsaved row, makes int.Parse throw, and this method does not
            // catch it.
            int _SQ = int.Parse(_flexMain["SQ"].ToString());
            
            m_prnHelper.SetInit(PrintDialogOptionType.ShowPageNumbers, _SQ);

            if (type == 0)
            {
                _PrintFlag = 0;

                if (_flexMain["FILE_RDS"].ToString().Length > 0)
                {
                    // ".RDF" is added unless the name already ends with it, ignoring case: "Sales"
                    // becomes "Sales.RDF", while "sales.rdf" is kept as it is.
                    m_prnHelper.AddContentsString(_flexMain[CL("TITLE_NM")].ToString(), _flexMain["FILE_RDS"].ToString() + (_flexMain["FILE_RDS"].ToString().ToUpper().EndsWith(".RDF") ? "" : ".RDF"));
                }
                else
                {
                    m_prnHelper.AddContentsString(_flexMain[CL("TITLE_NM")].ToString(), string.Format(@"SYZ9{0}_{1:000}0.rdf", this.InfoPage.PageCode.Substring(0, 3), _flexMain["SQ"]));
                }
            }
            else
            {
                _PrintFlag = 1;

                m_prnHelper.AddContentsString(_flexMain[CL("TITLE_NM")].ToString(), "");
            }

            // Only an ORIENT value of "1" selects horizontal; any other value, including empty,
            // selects vertical.
            if (_flexMain["ORIENT"].Equals("1"))
            {
                m_prnHelper.SetPrintPaperOrientation(PrintOrientation.Horizontal);
            }
            else
            {
                m_prnHelper.SetPrintPaperOrientation(PrintOrientation.Vertical);
            }

            string subdir = string.Format(@"{0}Print\{1}\", IGlobal.InfoSys.ExecuteDir, IGlobal.GlobalConfig.CApplication.Language);
            string defdir = string.Format(@"{0}Print\{1}\Def\", IGlobal.InfoSys.ExecuteDir, IGlobal.GlobalConfig.CApplication.Language);
            string fileName = string.Format(@"SYZ9{0}_{1:000}0.rdf", this.InfoPage.PageCode.Substring(0, 3), _flexMain["SQ"]);

            // The default layout is rebuilt on every print. For a crosstab, the working copy is
            // deleted so a fresh one is copied. Otherwise an existing working copy is kept, and
            // its write time is set to match the default's.
            if (Make_RDF(defdir + fileName))
            {
                if (m_bIsCROSSTAB)
                {
                    if (System.IO.File.Exists(subdir + fileName))
                    {
                        System.IO.File.Delete(subdir + fileName);
                    }
                }
                if (System.IO.File.Exists(subdir + fileName))
                {
                    System.IO.File.SetLastWriteTime(subdir + fileName, System.IO.File.GetLastWriteTime(defdir + fileName));
                }
                else
                {
                    System.IO.File.Copy(defdir + fileName, subdir + fileName);
                }
            }            
            
            m_prnHelper.ShowPrintDialog();
        }

        /// <summary>
        /// Only a dialog change to selection 1 does anything: it sets the orientation with the same
        /// ORIENT rule as PrintProc. Every other action or selection leaves args unchanged.
        /// </summary>
        private void m_prnHelper_OnPrintDialogEventProc(object sender, PrintDialogArgs args)
        {
            if (args.Action == PrintDialogActionEnum.OnOpen)
            {
                return;
            }
            else if (args.Action == PrintDialogActionEnum.OnPrintDlgChange)
            {
                if (args.curSel == 0)
                {
                    return;
                }
                else if (args.curSel == 1)
                {
                    if (_flexMain["ORIENT"].Equals("1"))
                    {
                        args.orient = PrintDialogAttr.Horizontal;
                    }
                    else
                    {
                        args.orient = PrintDialogAttr.Vertical;
                    }
                }
            }
        }
	}
}
