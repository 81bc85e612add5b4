/*
 * Handles code lookup and dependency clearing for a panel of search-condition controls. The
 * controls are held in m_oCondition, and a descriptor array, m_Condition_Item, shares the same
 * index. Each help handler first finds the raising control's position, then switches on that
 * position's ItemType. Many lookups depend on an earlier condition: the code scans backward from
 * that position to the nearest earlier control of the needed type and uses its text as a filter.
 * Some types run their own query and open a picker dialog that writes the chosen code, and
 * sometimes a name, back into the control; others only pass a WHERE fragment to the control's own
 * help form.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Selneza.BCL.Windows.Controls;
using Selneza.BCL.Util;

using Selneza.Asp.Windows.Base;
using Selneza.Asp.Windows.Forms;
using Selneza.Asp.Windows.OneControls;
using Selneza.Asp.Windows.BpControls;

using Selneza.Asp.Windows.OneControls.OneGrids;

using Selneza.Asp.Windows.OneControls.FlexGrids;
using Selneza.Asp.Pages.Common;
using Selneza.Asp.Pages.Common.BPM;

namespace Selneza.Asp.Pages.Sys
{
	/// <summary>
	/// SYZ9000
	/// </summary>
	public partial class SYZ9000 : PageBase
	{		

        #region Ctrl_Event_정의

        // 이벤트 처리 함수 정의				

        private void ctrl_L_Text_Button_Text_AControl_TextChanged(object sender, System.EventArgs e)
        {
            // The control is taken from the panel's focused control rather than from sender, and
            // the cast assumes it is a code-and-name control.
            L_Text_Button_Text ctrl = (L_Text_Button_Text)this.oneCondition.FocusedControl;
            int iCondLast_Index = -1;
            // The loop does not break, so if the same control were registered twice the last
            // position would win.
            for (int i = 0; i < m_oCondition.Length; i++)
            {
                if (m_oCondition[i].Equals(ctrl))
                {
                    iCondLast_Index = i;
                }
            }

            // A focused control that is not in the condition list leaves every other control
            // unchanged.
            if (iCondLast_Index == -1)
                return;

            // Only later positions are checked, which matches the help handlers reading a parent
            // from the nearest earlier position.
            for (int i = iCondLast_Index + 1; i < m_oCondition.Length; i++)
            {
                // For example, if a TR_CD control at index 2 changes and index 4 lists TR_CD in
                // its RelationParent, the search returns 0 (found), so index 4's code and name are
                // cleared. This prevents a child value that was chosen under the old parent from
                // staying. A null RelationParent returns -1 and the control is left alone.
                if (GetIndexOfArray(m_Condition_Item[i].RelationParent, m_Condition_Item[iCondLast_Index].ItemType, 0, false) >= 0)
                {
                    ((L_Text_Button_Text)m_oCondition[i]).AControl.Text = null;
                    ((L_Text_Button_Text)m_oCondition[i]).CControl.Text = null;
                }
            }
        }

         /// <summary>
         /// Linear search that returns the first matching index in the chosen direction, or -1 when
         /// the array is null or nothing matches. For example, searching {TR_CD, DIV_CD, TR_CD} for
         /// TR_CD forward from 0 gives 0, while a reverse search from -1 gives 2.
         /// </summary>
         private int GetIndexOfArray(enum_ItemType[] oArray, enum_ItemType oSearch, int iStartIndex, bool bIsReverse)
        {
            if (oArray == null)
                return -1;

            int iFindIndex = -1;

            if (bIsReverse)
            {
                // In reverse mode a start of -1 means begin at the last element.
                if (iStartIndex == -1)
                    iStartIndex = oArray.Length - 1;

                for (int i = iStartIndex; i >= 0; i--)
                {
                    if (oArray[i].Equals(oSearch))
                    {
                        // Breaking on the first hit makes the result the match nearest the start
                        // position in the search direction.
                        iFindIndex = i;
                        break;
                    }
                }
            }
            else
            {
                // In forward mode a start of -1 is treated the same as 0.
                if (iStartIndex == -1)
                    iStartIndex = 0;

                for (int i = iStartIndex; i < oArray.Length; i++)
                {
                    if (oArray[i].Equals(oSearch))
                    {
                        iFindIndex = i;
                        break;
                    }
                }
            }

            return iFindIndex;
        }


        /// <summary>
        /// Handles the search and help requests of single-code condition controls. e.Source
        /// separates a direct code search on the typed text from opening the full picker dialog.
        /// </summary>
        private void ctrl_L_Text_Button_HelpButtonClick(object sender, Selneza.Asp.Windows.BpControls.HelpEventArgs e)
        {
            L_Text_Button ctrl = (L_Text_Button)sender;

            // The position found here indexes both m_oCondition and m_Condition_Item.
            int iIndex = -1;
            //컨트롤을 조회구성에서 검색
            for (int i = 0; i < m_oCondition.Length; i++)
            {
                if (m_oCondition[i].Equals(ctrl))
                {
                    iIndex = i;
                }
            }
            //등록되지 않은 컨트롤인 경우
            if (iIndex == -1)
            {
                // An unregistered control gets no lookup, and the event arguments are left
                // untouched.
                return;
            }

            object[] objParams = null;

            DataTable oDsHelp = null;

            CustomHelpDialog dlgHelp = null;
            // oResult starts as Cancel, so a Source that is neither Search nor Help falls into the
            // failure branch instead of reading a dialog that was never created.
            DialogResult oResult = DialogResult.Cancel;

            switch (m_Condition_Item[iIndex].ItemType)
            {
				#region [ Help 구성 ... ]
				case enum_ItemType.LOT_NB_INV:

                    // The nearest earlier year or date control supplies the year that scopes the
                    // lot numbers; an empty value triggers a fallback below.
                    string LowerCondition_Before_Year = "";       //LOT_NB의 조건이 되는 년도가 있는지

                    // The backward scan stops at whichever of a YEAR control or a date-type
                    // control comes first.
                    for (int i = iIndex - 1; i >= 0; i--)
                    {
                        if (m_Condition_Item[i].ItemType == enum_ItemType.YEAR)
                        {
                            // YEAR controls are cast to L_Mask and the date types to L_Date, so
                            // each cast relies on that pairing of type and control.
                            LowerCondition_Before_Year = ((L_Mask)m_oCondition[i]).AControl.Text;
                            break;
                        }

                        if (m_Condition_Item[i].ItemType == enum_ItemType.YM ||
                            m_Condition_Item[i].ItemType == enum_ItemType.DT ||
                            m_Condition_Item[i].ItemType == enum_ItemType.DT_S ||
                            m_Condition_Item[i].ItemType == enum_ItemType.DT_T ||
                            m_Condition_Item[i].ItemType == enum_ItemType.DT_E)
                        {
                            LowerCondition_Before_Year = ((L_Date)m_oCondition[i]).AControl.Text;
                            break;
                        }
                    }

                    // Only the first four characters are kept, so an eight-digit date text
                    // contributes its leading four digits. An empty or shorter text falls back to
                    // the first four characters of today's short date string.
                    if (LowerCondition_Before_Year.Length >= 4)
                        LowerCondition_Before_Year = LowerCondition_Before_Year.Substring(0, 4);
                    else
                        LowerCondition_Before_Year = IGlobal.IMFrame.Dt_TodayShortString.Substring(0, 4);


                    // All three slots are filled, but only the query text in objParams[2] is
                    // passed to Invoke.
                    objParams = new object[3];
                    objParams[0] = IGlobal.GlobalConfig.CApplication.Language;
                    objParams[1] = IGlobal.InfoCompany.CompanyCode;
                    // The year has its apostrophes doubled so that it stays inside its SQL string
                    // literal.
                    objParams[2] = string.Format("SELECT LOT_NB "
                                                    + " FROM VL_LOTNB WHERE CO_CD = '{0}' AND P_YR = '{1}'"
                                                    , IGlobal.InfoCompany.CompanyCode
                                                    , LowerCondition_Before_Year.Replace("'", "''"));

                    oDsHelp = (DataTable)IGlobal.IMFrame.Invoke(objParams[2].ToString(), null);

                    // The picker shows a single LOT_NB column with single selection and no
                    // row-number column.
                    dlgHelp = new CustomHelpDialog(oDsHelp);
                    dlgHelp.SetColName(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1009, "LOT번호"));
                    dlgHelp.SetColMappingName("LOT_NB");
                    dlgHelp.SetColSize(200);

                    dlgHelp.CanMultiSelect = false;
                    dlgHelp.VisibleNumber = false;

                    dlgHelp.TitleText = m_Condition_Item[iIndex].strTitle;
                    // In search mode the typed text is matched against the loaded rows without
                    // showing the dialog. On no match the text is cleared, and the method returns
                    // at once.
                    if (e.Source == CodeHelpEnum.Search)
                    {
                        DataRow oRowBase = dlgHelp.CodeSearch(ctrl.AControl.Text);
                        ctrl.AControl.Text = (null == oRowBase ? null : oRowBase["LOT_NB"].ToString());
                        return;
                    }

                    // In help mode the text changes only when the dialog closes with OK; a
                    // cancelled dialog keeps what the user typed.
                    if (e.Source == CodeHelpEnum.Help && dlgHelp.ShowDialog() == DialogResult.OK)
                    {
                        ctrl.AControl.Text = (null == dlgHelp.DataRow ? null : dlgHelp.DataRow["LOT_NB"].ToString());
                    }
                    break;
				#endregion

				#region [ 수주번호 ... ]
				case enum_ItemType.SO_NB:
                    // The nearest earlier TR_CD text scopes the order help. It stays empty when no
                    // such control precedes this one.
                    string TR_CD = "";
                    for (int i = iIndex - 1; i >= 0; i--)
                    {
                        if (m_Condition_Item[i].ItemType == enum_ItemType.TR_CD)
                        {
                            TR_CD = ((L_Text_Button_Text)m_oCondition[i]).AControl.Text;
                            break;
                        }
                    }

                    BPM_SONB_HELP dlgSO_NB = null;
                    if (e.Source == CodeHelpEnum.Search)
                    {
                        dlgSO_NB = new BPM_SONB_HELP(TR_CD);
                        oResult = dlgSO_NB.CodeSearch();
                    }
                    else if (e.Source == CodeHelpEnum.Help)
                    {
                        dlgSO_NB = new BPM_SONB_HELP(TR_CD);
                        oResult = dlgSO_NB.ShowDialog();
                    }

                    // On OK the first selected row's SO_NB is used, while an OK with no selected
                    // rows clears the text.
                    if (oResult == DialogResult.OK)
                    {
                        if (dlgSO_NB.SelectedDataRows.Length > 0)
                        {
                            ctrl.AControl.Text = dlgSO_NB.SelectedDataRows[0]["SO_NB"].ToString();
                            break;
                        }
                        ctrl.AControl.Text = null;
                    }
                    else
                    {
                        // Only a failed direct search shows the not-found message and clears the
                        // text. A cancelled dialog keeps the text, yet both cases mark the event
                        // as cancelled.
                        if (e.Source == CodeHelpEnum.Search)
                        {
                            IGlobal.IMFrame.ShowMsg(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1010, "수주번호가 존재하지 않습니다."));
                            ctrl.AControl.Text = null;
                        }
                        e.Cancel = true;
                    }
                    break;
				#endregion
            }
        }

        /// <summary>
        /// Handles the search and help requests of code-and-name controls. The code goes to
        /// AControl and the name to CControl.
        /// </summary>
        private void ctrl_L_Text_Button_Text_HelpButtonClick(object sender, Selneza.Asp.Windows.BpControls.HelpEventArgs e)
        {
            L_Text_Button_Text ctrl = (L_Text_Button_Text)sender;

            int iIndex = -1;
            //컨트롤을 조회구성에서 검색
            for (int i = 0; i < m_oCondition.Length; i++)
            {
                if (m_oCondition[i].Equals(ctrl))
                {
                    iIndex = i;
                }
            }
            //등록되지 않은 컨트롤인 경우
            if (iIndex == -1)
            {
                return;
            }

            // The descriptor's configured clause is the base, and the filter cases below append to
            // it with AND. The length check assumes strWhereClause is never null.
            string g_WhereClause = "";
            if (m_Condition_Item[iIndex].strWhereClause.Length > 0)
                g_WhereClause = m_Condition_Item[iIndex].strWhereClause;

            object[] objParams = null;

            DataTable oDsHelp = null;

            CustomHelpDialog dlgHelp = null;
            DialogResult oResult = DialogResult.Cancel;

            switch (m_Condition_Item[iIndex].ItemType)
            {
				#region [ 품번 ... ]
				case enum_ItemType.ITEM_CD:

                    BPM_SITEM_HELP dlgITEM_CD = null;
                    // The search constructor receives the typed code, while the help constructor
                    // takes two flags and no typed text.
                    if (e.Source == CodeHelpEnum.Search)
                    {
                        dlgITEM_CD = new BPM_SITEM_HELP(ctrl.AControl.Text, null, null, null, null, null);
                        oResult = dlgITEM_CD.CodeSearch();
                    }
                    else if (e.Source == CodeHelpEnum.Help)
                    {
                        dlgITEM_CD = new BPM_SITEM_HELP(true, false);
                        oResult = dlgITEM_CD.ShowDialog();
                    }

                    if (oResult == DialogResult.OK)
                    {
                        // On OK the first selected row fills both the code and the name; OK with
                        // no rows clears both.
                        if (dlgITEM_CD.SelectedDataRows.Length > 0)
                        {
                            ctrl.AControl.Text = dlgITEM_CD.SelectedDataRows[0]["ITEM_CD"].ToString();
                            ctrl.CControl.Text = dlgITEM_CD.SelectedDataRows[0]["ITEM_NM"].ToString();
                            break;
                        }
                        ctrl.AControl.Text = null;
                        ctrl.CControl.Text = null;
                    }
                    else
                    {
                        // As in the order lookup, only a failed search shows the message and
                        // clears the fields, but both failure paths set e.Cancel.
                        if (e.Source == CodeHelpEnum.Search)
                        {
                            IGlobal.IMFrame.ShowMsg(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1011, "코드가 존재하지 않습니다."));
                            ctrl.AControl.Text = null;
                            ctrl.CControl.Text = null;
                        }
                        e.Cancel = true;
                    }
                    break;
				#endregion

				#region [ 부가세차차수 ... ]
				case enum_ItemType.CHASU:

                    string DIV_CD = "";
                    string P_YR = "";   //로드가 먼저 되므로 수정할 필요 없음.

                    // The division and the year are each read from their own nearest earlier
                    // control, independently of each other.
                    for (int i = iIndex - 1; i >= 0; i--)
                    {
                        if (m_Condition_Item[i].ItemType == enum_ItemType.DIV_CD)
                        {
                            DIV_CD = ((L_Text_Button_Text)m_oCondition[i]).AControl.Text;
                            break;
                        }
                    }

                    for (int i = iIndex - 1; i >= 0; i--)
                    {
                        if (m_Condition_Item[i].ItemType == enum_ItemType.YEAR)
                        {
                            P_YR = ((L_Mask)m_oCondition[i]).AControl.Text;
                            break;
                        }
                    }

                    objParams = new object[3];
                    objParams[0] = IGlobal.GlobalConfig.CApplication.Language;
                    objParams[1] = IGlobal.InfoCompany.CompanyCode;
                    // The CASE uses the current year when the year text is empty: style 112
                    // formats GETDATE as yyyymmdd, and LEFT 4 keeps the year. PERIOD renders SMM
                    // and FMM as 'YYYY/MM ~ YYYY/MM'.
                    objParams[2] = string.Format("SELECT CHASU, LEFT(SMM,4) + '/' + SUBSTRING(SMM,5,2) + ' ~ ' + LEFT(FMM,4) + '/' + SUBSTRING(FMM,5,2) PERIOD " +
                                                 " FROM CIV_CHASU WHERE CO_CD = '{0}' AND DIV_CD = '{1}' AND P_YR = ( CASE WHEN '{2}' <> '' THEN '{2}' ELSE LEFT( CONVERT( NVARCHAR, GETDATE(), 112 ), 4 ) END )"
                                                , IGlobal.InfoCompany.CompanyCode
                                                , DIV_CD.Replace("'", "''")
                                                , P_YR.Replace("'", "''"));

                    oDsHelp = (DataTable)IGlobal.IMFrame.Invoke(objParams[2].ToString(), null);

                    dlgHelp = new CustomHelpDialog(oDsHelp);
                    dlgHelp.SetColName(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1012, "차수"),
                                       LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1013, "기간")
                                       );
                    // The mapping names must match the column aliases in the query, CHASU and
                    // PERIOD.
                    dlgHelp.SetColMappingName("CHASU", "PERIOD");
                    dlgHelp.SetColSize(48, 168);

                    dlgHelp.CanMultiSelect = false;
                    dlgHelp.VisibleNumber = false;

                    dlgHelp.TitleText = m_Condition_Item[iIndex].strTitle;

                    // A direct search fills or clears the code and the period together, then
                    // returns without opening the dialog.
                    if (e.Source == CodeHelpEnum.Search)
                    {
                        DataRow oRowBase = dlgHelp.CodeSearch(ctrl.AControl.Text);
                        ctrl.AControl.Text = (null == oRowBase ? null : oRowBase["CHASU"].ToString());
                        ctrl.CControl.Text = (null == oRowBase ? null : oRowBase["PERIOD"].ToString());
                        return;
                    }

                    // Help mode also requires a non-null DataRow, so an OK with nothing selected
                    // leaves both fields unchanged.
                    if (e.Source == CodeHelpEnum.Help && dlgHelp.ShowDialog() == DialogResult.OK && dlgHelp.DataRow != null)
                    {
                        ctrl.AControl.Text = dlgHelp.DataRow["CHASU"].ToString();
                        ctrl.CControl.Text = dlgHelp.DataRow["PERIOD"].ToString();
                    }
                    break;
				#endregion

				#region [ 품번명세번호 ... ]
				case enum_ItemType.CITEM_CD:
                    {
                        string TR_CD_KEY = "";
                        // The nearest earlier TR_CD restricts the rows to that partner code. With
                        // no such control, the query filters on TR_CD = ''.
                        for (int i = iIndex - 1; i >= 0; i--)
                        {
                            if (m_Condition_Item[i].ItemType == enum_ItemType.TR_CD)
                            {
                                TR_CD_KEY = ((L_Text_Button_Text)m_oCondition[i]).AControl.Text;
                                break;
                            }
                        }

                        objParams = new object[3];
                        objParams[0] = IGlobal.GlobalConfig.CApplication.Language;
                        objParams[1] = IGlobal.InfoCompany.CompanyCode;
                        objParams[2] = string.Format("SELECT CITEM_CD, CITEM_NM, CITEM_DC, CUNIT_DC " +
                                                     " FROM LX_CITEM WHERE CO_CD = '{0}' AND TR_CD = '{1}'"
                                                    , IGlobal.InfoCompany.CompanyCode
                                                    , TR_CD_KEY.Replace("'", "''"));

                        oDsHelp = (DataTable)IGlobal.IMFrame.Invoke(objParams[2].ToString(), null);

                        dlgHelp = new CustomHelpDialog(oDsHelp);
                        dlgHelp.SetColName(LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1014, "품번"),
                                           LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1015, "품명"),
                                           LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1016, "규격"),
                                           LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1017, "단위")
                                           );
                        // Four columns are shown, but only CITEM_CD and CITEM_NM are written back
                        // to the control.
                        dlgHelp.SetColMappingName("CITEM_CD", "CITEM_NM", "CITEM_DC", "CUNIT_DC");
                        dlgHelp.SetColSize(90, 120, 90, 45);

                        dlgHelp.CanMultiSelect = false;
                        dlgHelp.VisibleNumber = false;

                        dlgHelp.TitleText = m_Condition_Item[iIndex].strTitle;
                        
                        // A failed direct search clears both fields instead of keeping the typed
                        // text.
                        if (e.Source == CodeHelpEnum.Search)
                        {
                            DataRow oRowBase = dlgHelp.CodeSearch(ctrl.AControl.Text);
                            ctrl.AControl.Text = (null == oRowBase ? null : oRowBase["CITEM_CD"].ToString());
                            ctrl.CControl.Text = (null == oRowBase ? null : oRowBase["CITEM_NM"].ToString());
                            return;
                        }

                        if (e.Source == CodeHelpEnum.Help && dlgHelp.ShowDialog() == DialogResult.OK && dlgHelp.DataRow != null)
                        {
                            ctrl.AControl.Text = dlgHelp.DataRow["CITEM_CD"].ToString();
                            ctrl.CControl.Text = dlgHelp.DataRow["CITEM_NM"].ToString();
                        }
                        break;
                    }
				#endregion

				#region [ 조회 ... ]
				// The query text comes from the descriptor's strQuery through GetQUERY, and the
				// grid is built from whatever columns it returns.
				case enum_ItemType.QUERY:
                    objParams = new object[3];
                    objParams[0] = IGlobal.GlobalConfig.CApplication.Language;
                    objParams[1] = IGlobal.InfoCompany.CompanyCode;
                    objParams[2] = GetQUERY(m_Condition_Item[iIndex].strQuery, true);

                    oDsHelp = (DataTable)IGlobal.IMFrame.Invoke(objParams[2].ToString(), null);

                    dlgHelp = new CustomHelpDialog(oDsHelp);

                    // Captions and mapping names are both the raw column names, and every column
                    // gets a fixed width of 168.
                    string[] strColCaption = new string[oDsHelp.Columns.Count];
                    int[] intColSize = new int[oDsHelp.Columns.Count];

                    for (int i = 0; i < oDsHelp.Columns.Count; i++)
                    {
                        strColCaption[i] = oDsHelp.Columns[i].ToString();
                        intColSize[i] = 168;
                    }

                    dlgHelp.SetColName(strColCaption);
                    dlgHelp.SetColMappingName(strColCaption);
                    dlgHelp.SetColSize(intColSize);

                    dlgHelp.CanMultiSelect = false;
                    dlgHelp.VisibleNumber = false;

                    dlgHelp.TitleText = m_Condition_Item[iIndex].strTitle;

                    if (e.Source == CodeHelpEnum.Search)
                    {
                        DataRow oRowBase = dlgHelp.CodeSearch(ctrl.AControl.Text);
                        // Column 0 is treated as the code and column 1 as the name. For example, a
                        // result with three columns fills AControl from column 0 and CControl from
                        // column 1, and column 2 is only displayed.
                        ctrl.AControl.Text = (null == oRowBase ? null : oRowBase[0].ToString());
                        // With a single column, CControl is left as it was instead of being
                        // cleared.
                        if (strColCaption.Length > 1)
                            ctrl.CControl.Text = (null == oRowBase ? null : oRowBase[1].ToString());
                        return;
                    }

                    if (e.Source == CodeHelpEnum.Help && dlgHelp.ShowDialog() == DialogResult.OK && dlgHelp.DataRow != null)
                    {
                        ctrl.AControl.Text = dlgHelp.DataRow[0].ToString();
                        if (strColCaption.Length > 1)
                            ctrl.CControl.Text = dlgHelp.DataRow[1].ToString();
                    }

                    break;
				#endregion

				#region [ 차량번호 ... ]
				// This case and the filter cases after it run no query of their own. They narrow
				// the control's help form by setting e.IHelpForm.WhereClause from the nearest
				// earlier parent control. If no parent is found, WhereClause is not assigned at
				// all, not even the configured base.
				case enum_ItemType.SHIP_CD:

                    for (int i = iIndex - 1; i >= 0; i--)
                    {
                        if (m_Condition_Item[i].ItemType == enum_ItemType.TR_CD)
                        {
                            if (g_WhereClause.Length > 0)
                                g_WhereClause += " AND ";

                            // The TR_CD value filters the CUST_CD column. For example, with an
                            // empty base and a TR_CD text of A'B, the clause becomes CUST_CD =
                            // 'A''B'.
                            g_WhereClause += string.Format("CUST_CD = '{0}'", ((L_Text_Button_Text)m_oCondition[i]).AControl.Text.Replace("'", "''"));

                            e.IHelpForm.WhereClause = g_WhereClause;

                            break;
                        }
                    }
                    break;
				#endregion

				#region [ 적출창고 0 ... ]
				case enum_ItemType.LOC_CD_0:

                    // The location help is limited to the base location typed in the nearest
                    // earlier BASELOC_CD_0 control.
                    for (int i = iIndex - 1; i >= 0; i--)
                    {
                        if (m_Condition_Item[i].ItemType == enum_ItemType.BASELOC_CD_0)
                        {
                            if (g_WhereClause.Length > 0)
                                g_WhereClause += " AND ";

                            g_WhereClause += string.Format("BASELOC_CD = '{0}'", ((L_Text_Button_Text)m_oCondition[i]).AControl.Text.Replace("'", "''"));

                            e.IHelpForm.WhereClause = g_WhereClause;

                            break;
                        }
                    }
                    break;
				#endregion

				#region [ 적출창고 0 TR_CD ... ]
				case enum_ItemType.LOC_CD_0_TR_CD:
                    // Whichever of TR_CD or BASELOC_CD_0 is nearer above this control wins, so
                    // only one of the two filters is ever added here.
                    for (int i = iIndex - 1; i >= 0; i--)
                    {
                        if (m_Condition_Item[i].ItemType == enum_ItemType.TR_CD)
                        {
                            if (g_WhereClause.Length > 0)
                                g_WhereClause += " AND ";

                            g_WhereClause += string.Format("TR_CD = '{0}'", ((L_Text_Button_Text)m_oCondition[i]).AControl.Text.Replace("'", "''"));

                            e.IHelpForm.WhereClause = g_WhereClause;

                            break;
                        }
                        else if (m_Condition_Item[i].ItemType == enum_ItemType.BASELOC_CD_0)
                        {
                            if (g_WhereClause.Length > 0)
                                g_WhereClause += " AND ";

                            g_WhereClause += string.Format("BASELOC_CD = '{0}'", ((L_Text_Button_Text)m_oCondition[i]).AControl.Text.Replace("'", "''"));

                            e.IHelpForm.WhereClause = g_WhereClause;

                            break;
                        }
                    }
                    break;
				#endregion

				#region [ 적출창고 0 TR_CD BASELOC_CD ... ]
				// The EXISTS clause refers to alias A with CO_CD and TR_CD columns. It keeps rows
				// whose TR_CD has an SLOC row for the chosen base location in the same company, so
				// it only fits a help query that aliases its table as A.
				case enum_ItemType.TR_CD_BASELOC_CD_0:

                    for (int i = iIndex - 1; i >= 0; i--)
                    {
                        if (m_Condition_Item[i].ItemType == enum_ItemType.BASELOC_CD_0)
                        {
                            if (g_WhereClause.Length > 0)
                                g_WhereClause += " AND ";

                            g_WhereClause += string.Format("EXISTS ( SELECT 1 FROM SLOC WHERE CO_CD = A.CO_CD AND BASELOC_CD = '{0}' AND TR_CD = A.TR_CD )", ((L_Text_Button_Text)m_oCondition[i]).AControl.Text.Replace("'", "''"));

                            e.IHelpForm.WhereClause = g_WhereClause;

                            break;
                        }
                    }
                    break;
				#endregion

				#region [ 적출창고 1 ... ]
				case enum_ItemType.LOC_CD_1:

                    // This follows the same pattern as the level 0 location, keyed on
                    // BASELOC_CD_1.
                    for (int i = iIndex - 1; i >= 0; i--)
                    {
                        if (m_Condition_Item[i].ItemType == enum_ItemType.BASELOC_CD_1)
                        {
                            if (g_WhereClause.Length > 0)
                                g_WhereClause += " AND ";

                            g_WhereClause += string.Format("BASELOC_CD = '{0}'", ((L_Text_Button_Text)m_oCondition[i]).AControl.Text.Replace("'", "''"));

                            e.IHelpForm.WhereClause = g_WhereClause;

                            break;
                        }
                    }
                    break;
				#endregion

				#region [ 적출창고 2 ... ]
				case enum_ItemType.LOC_CD_2:
                    // This follows the same pattern, keyed on BASELOC_CD_2.
                    for (int i = iIndex - 1; i >= 0; i--)
                    {
                        if (m_Condition_Item[i].ItemType == enum_ItemType.BASELOC_CD_2)
                        {
                            if (g_WhereClause.Length > 0)
                                g_WhereClause += " AND ";

                            g_WhereClause += string.Format("BASELOC_CD = '{0}'", ((L_Text_Button_Text)m_oCondition[i]).AControl.Text.Replace("'", "''"));

                            e.IHelpForm.WhereClause = g_WhereClause;

                            break;
                        }
                    }
                    break;
				#endregion

				#region [ 적출창고 2 TR_CD ... ]
				case enum_ItemType.LOC_CD_2_TR_CD:
                    // Unlike the level 0 variant, both parents are applied. For example, with an
                    // empty base, TR_CD text T1 and BASELOC_CD_2 text B1, the clause becomes TR_CD
                    // = 'T1' AND BASELOC_CD = 'B1'.
                    for (int i = iIndex - 1; i >= 0; i--)
                    {
                        if (m_Condition_Item[i].ItemType == enum_ItemType.TR_CD)
                        {
                            if (g_WhereClause.Length > 0)
                                g_WhereClause += " AND ";

                            g_WhereClause += string.Format("TR_CD = '{0}'", ((L_Text_Button_Text)m_oCondition[i]).AControl.Text.Replace("'", "''"));

                            e.IHelpForm.WhereClause = g_WhereClause;

                            break;
                        }
                    }

                    // This second scan runs whether or not the first one found a TR_CD.
                    // WhereClause is reassigned after each addition, so it ends up holding every
                    // filter that was found.
                    for (int i = iIndex - 1; i >= 0; i--)
                    {
                        if (m_Condition_Item[i].ItemType == enum_ItemType.BASELOC_CD_2)
                        {
                            if (g_WhereClause.Length > 0)
                                g_WhereClause += " AND ";

                            g_WhereClause += string.Format("BASELOC_CD = '{0}'", ((L_Text_Button_Text)m_oCondition[i]).AControl.Text.Replace("'", "''"));

                            e.IHelpForm.WhereClause = g_WhereClause;

                            break;
                        }
                    }
                    break;
				#endregion

				#region [ 적출창고 2 TR_CD BASELOC_CD ... ]
				case enum_ItemType.TR_CD_BASELOC_CD_2:

                    // The filter is the same EXISTS on alias A as the level 0 variant, driven by
                    // the nearest BASELOC_CD_2 control.
                    for (int i = iIndex - 1; i >= 0; i--)
                    {
                        if (m_Condition_Item[i].ItemType == enum_ItemType.BASELOC_CD_2)
                        {
                            if (g_WhereClause.Length > 0)
                                g_WhereClause += " AND ";

                            g_WhereClause += string.Format("EXISTS ( SELECT 1 FROM SLOC WHERE CO_CD = A.CO_CD AND BASELOC_CD = '{0}' AND TR_CD = A.TR_CD )", ((L_Text_Button_Text)m_oCondition[i]).AControl.Text.Replace("'", "''"));

                            e.IHelpForm.WhereClause = g_WhereClause;

                            break;
                        }
                    }
                    break;
				#endregion

				#region [ 품목계정 ... ]
				// No filter is added here; the help form keeps its existing clause.
				case enum_ItemType.ITEMGRP_CD:
                    break;
				#endregion

				#region [ 적출창고 직접입력 ... ]
				// The base location controls are themselves parents of the location filters and
				// add no filter of their own.
				case enum_ItemType.BASELOC_CD_0:
                case enum_ItemType.BASELOC_CD_1:
                case enum_ItemType.BASELOC_CD_2:
                    break;
				#endregion

				#region [ PJT_CD, MGM_CD_LS, MGM_CD_LP 직접입력 ... ]
				case enum_ItemType.MGM_CD_LS:
                case enum_ItemType.MGM_CD_LP:
                case enum_ItemType.PJT_CD:
                    break;
				#endregion

				#region [ EXCH_CD 직접입력 ... ]
				case enum_ItemType.EXCH_CD:
                    break;
				#endregion

				#region [ LOT_NB_INV, LOT_NB_LMLOT 직접입력 ... ]
				// Code-and-name lot controls get no dialog here, unlike the single-code lot
				// control, whose help is scoped by year.
				case enum_ItemType.LOT_NB_INV:
                case enum_ItemType.LOT_NB_LMLOT:
                    break;
				#endregion

            }
        }
		#endregion


	}
}
