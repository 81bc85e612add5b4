/*
 * Turns a query definition text into the page's condition form. The SQL between ":SQL_BEGIN" and
 * ":SQL_END" goes to m_strQUERY. Each "[name]:value;" header after it does one of three things: it
 * fills one of the m_str setting fields, shows a remark, or, for two-digit names, becomes a
 * condition entry through SetCondition_Item. The entries are then laid out three to a row as
 * labelled input controls in OneGridItem rows of oneCondition, and their input widths are fitted
 * to the space the labels leave. A missing marker or a header without its ";" returns false with
 * splitContainer2 and splitContainer3 collapsed. On success it sets the procedure button, builds
 * the header and focuses the first usable field.
 */
#region using
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Text.RegularExpressions;
using Selneza.BCL.Util;                //Util
using Selneza.BCL.Windows.Controls;    //Windows Controls
using Selneza.Asp.Windows.Base;        //Base
using Selneza.Asp.Windows.Charts;      //Charts
using Selneza.Asp.Windows.OneControls; //OneControl
using Selneza.Asp.Windows.OneControls.OneGrids;
using Selneza.Asp.Windows.BpControls;  //BpControl
using Selneza.Asp.Windows.Print;       //Print
using Selneza.Asp.Windows.AutoPrint;   //AutoPrint
using Selneza.Asp.Pages.Common;        //资源 //2010/03/09,CRM 배포 적용되지 않음 대응
using Selneza.Asp.Windows.Forms;       //Border Control
using C1.Win.C1FlexGrid;
using ChartFX.WinForms;
#endregion using

namespace Selneza.Asp.Pages.Sys
{
	/// <summary>
	/// [SYZ9000]조회양식Spread                                               <br />
	/// </summary>
	public partial class SYZ9000 : PageBase
	{
        /// <summary>
        /// SQL문에 따른 Form 초기화
        /// </summary>
        /// <param name="strQUERY">SQL문</param>
        private bool CreateOneGrid(string strQUERY)
        {
            // Every parsed setting, the crosstab flag and its column info are cleared first, so a
            // setting absent from this text cannot keep a value from an earlier call.
            // m_Condition_Item is not cleared, but only its first itemcnt slots are read below,
            // and SetCondition_Item rewrites each of those.
            m_dtData = null;
            m_strQUERY = "";
            m_strSUMFields = "";
            m_strGROUPFields = "";
            m_strTITLEs = "";
            m_strLENGTHs = "";
            m_strDATEMASKs = "";
            m_strCTR_NB_02s = "";
            m_strCTR_NB_03s = "";
            m_strCTR_NB_04s = "";
            m_strCTR_NB_05s = "";
            m_strCTR_NB_06s = "";
            m_strCTR_NB_07s = "";
            m_strCTR_NB_08s = "";
            m_strZERO2NULLs = "";
            m_strCHARTSERIES = "";
            m_strCHARTXPOINT = "";
            m_strCHARTVALUES = "";
            m_strPROCEDURE_PRE = "";
            m_strPROCEDURE = "";
            m_strCROSSTABSERIES = "";
            m_strCROSSTABVALUES = "";
            m_bIsCROSSTAB = false;//2007-12-10
            m_CROSSTAB_Col_Info = null;//2007-12-10
            int SQL_BEGIN_pos;
            int SQL_END_pos;

            // Both markers are required, and ":SQL_END" must come after ":SQL_BEGIN"; otherwise
            // the length computed for Substring below goes negative and Substring throws.
            SQL_BEGIN_pos = strQUERY.IndexOf(":SQL_BEGIN");
            SQL_END_pos = strQUERY.IndexOf(":SQL_END");
            // Only this failure path hides _flexD. The later aborts collapse the two splitters but
            // leave the grid as it was made visible below.
            if (SQL_BEGIN_pos == -1 || SQL_END_pos == -1)
            {
                this.splitContainer2.SplitterDistance = 0;
                this.splitContainer3.SplitterDistance = 0;
                _flexD.Visible = false;
                return false;
            }
            else
                _flexD.Visible = true;

            // 10 is the length of ":SQL_BEGIN", so the SQL starts right after the marker and keeps
            // its surrounding whitespace. For ":SQL_BEGIN SELECT 1 :SQL_END", the begin index is
            // 0, the start is 10 and the end marker is at 20, so m_strQUERY becomes " SELECT 1 "
            // with both spaces.
            m_strQUERY = strQUERY.Substring(SQL_BEGIN_pos + 10, SQL_END_pos - (SQL_BEGIN_pos + 10));

            //2007-01-12 바인딩 정보 생성
            //2007-01-12 레이블 정보 생성
            int ProcessFrom;
            int nextPos;

            // itemcnt counts numbered condition entries in the order they are met. It is both the
            // next slot in m_Condition_Item and, at the end, the number of entries.
            int itemcnt = 0;
            // 8 is the length of ":SQL_END". Only text after the SQL is searched for "[name]:"
            // headers, so brackets inside the SQL itself are never read as settings.
            ProcessFrom = SQL_END_pos + 8;
            // Scanning resumes just after each "[", not after the value's ";", so a "[" inside a
            // value is also tried as a header. Since the search starts past the end marker, any
            // hit is greater than 0, and the loop ends only when no further "[" exists.
            while ((ProcessFrom = strQUERY.IndexOf("[", ProcessFrom)) > 0)
            {
                // Stepping past "[" makes the name start at the next character and keeps the next
                // IndexOf from finding the same bracket again.
                ProcessFrom++;
                //[그룹] 별칭 : 
                nextPos = strQUERY.IndexOf("]:", ProcessFrom);
                // A "[" with no later "]:" gives -1 here and is simply skipped.
                if (nextPos > 0)
                {
                    //Group name
                    #region GROUP name
                    string grpName = strQUERY.Substring(ProcessFrom, nextPos - ProcessFrom);
                    // Uppercasing makes "[sum]:" and "[SUM]:" the same setting. A name matching no
                    // branch below is ignored without error, and a setting given twice keeps its
                    // last value.
                    grpName = grpName.ToUpper();
                    if (grpName == "SUM")
                    {
                        // Every setting value runs from just after "]:" up to the next ";". A
                        // missing ";" aborts the whole form: the condition and header panes
                        // collapse and false is returned.
                        int pos1 = strQUERY.IndexOf(";", nextPos + 2);
                        if (pos1 > 0)
                        {
                            // For "[SUM]: AMT, QTY\r\n;" the raw value is " AMT, QTY\r\n", which
                            // ends up as "AMT,QTY" after line breaks and every space are removed.
                            m_strSUMFields = strQUERY.Substring(nextPos + 2, pos1 - nextPos - 2);
                            m_strSUMFields = m_strSUMFields.Replace("\r\n", "");
                            m_strSUMFields = m_strSUMFields.Replace(" ", "");
                        }
                        else
                        {
                            this.splitContainer2.SplitterDistance = 0;
                            this.splitContainer3.SplitterDistance = 0;
                            return false;
                        }
                    }
                    else if (grpName == "TITLE")
                    {
                        int pos1 = strQUERY.IndexOf(";", nextPos + 2);
                        if (pos1 > 0)
                        {
                            // TITLE, GROUP, LENGTH and the other list settings below follow the
                            // same rule as SUM: one value up to ";", with all spaces and line
                            // breaks stripped.
                            m_strTITLEs = strQUERY.Substring(nextPos + 2, pos1 - nextPos - 2);
                            m_strTITLEs = m_strTITLEs.Replace("\r\n", "");
                            m_strTITLEs = m_strTITLEs.Replace(" ", "");
                        }
                        else
                        {
                            this.splitContainer2.SplitterDistance = 0;
                            this.splitContainer3.SplitterDistance = 0;
                            return false;
                        }
                    }
                    else if (grpName == "GROUP")
                    {
                        int pos1 = strQUERY.IndexOf(";", nextPos + 2);
                        if (pos1 > 0)
                        {
                            m_strGROUPFields = strQUERY.Substring(nextPos + 2, pos1 - nextPos - 2);
                            m_strGROUPFields = m_strGROUPFields.Replace("\r\n", "");
                            m_strGROUPFields = m_strGROUPFields.Replace(" ", "");
                        }
                        else
                        {
                            this.splitContainer2.SplitterDistance = 0;
                            this.splitContainer3.SplitterDistance = 0;
                            return false;
                        }
                    }
                    else if (grpName == "LENGTH")
                    {
                        int pos1 = strQUERY.IndexOf(";", nextPos + 2);
                        if (pos1 > 0)
                        {
                            m_strLENGTHs = strQUERY.Substring(nextPos + 2, pos1 - nextPos - 2);
                            m_strLENGTHs = m_strLENGTHs.Replace("\r\n", "");
                            m_strLENGTHs = m_strLENGTHs.Replace(" ", "");
                        }
                        else
                        {
                            this.splitContainer2.SplitterDistance = 0;
                            this.splitContainer3.SplitterDistance = 0;
                            return false;
                        }
                    }
                    else if (grpName == "DATEMASK")
                    {
                        int pos1 = strQUERY.IndexOf(";", nextPos + 2);
                        if (pos1 > 0)
                        {
                            // DATEMASK is the only list whose spaces are kept; just its line
                            // breaks are stripped, so a mask that contains a space survives
                            // intact.
                            m_strDATEMASKs = strQUERY.Substring(nextPos + 2, pos1 - nextPos - 2);
                            m_strDATEMASKs = m_strDATEMASKs.Replace("\r\n", "");
                        }
                        else
                        {
                            this.splitContainer2.SplitterDistance = 0;
                            this.splitContainer3.SplitterDistance = 0;
                            return false;
                        }
                    }
                    else if (grpName == "CTR_NB_02")
                    {
                        int pos1 = strQUERY.IndexOf(";", nextPos + 2);
                        if (pos1 > 0)
                        {
                            // CTR_NB_02 through CTR_NB_08 are seven separate settings, each stored
                            // with the same stripping.
                            m_strCTR_NB_02s = strQUERY.Substring(nextPos + 2, pos1 - nextPos - 2);
                            m_strCTR_NB_02s = m_strCTR_NB_02s.Replace("\r\n", "");
                            m_strCTR_NB_02s = m_strCTR_NB_02s.Replace(" ", "");
                        }
                        else
                        {
                            this.splitContainer2.SplitterDistance = 0;
                            this.splitContainer3.SplitterDistance = 0;
                            return false;
                        }
                    }
                    else if (grpName == "CTR_NB_03")
                    {
                        int pos1 = strQUERY.IndexOf(";", nextPos + 2);
                        if (pos1 > 0)
                        {
                            m_strCTR_NB_03s = strQUERY.Substring(nextPos + 2, pos1 - nextPos - 2);
                            m_strCTR_NB_03s = m_strCTR_NB_03s.Replace("\r\n", "");
                            m_strCTR_NB_03s = m_strCTR_NB_03s.Replace(" ", "");
                        }
                        else
                        {
                            this.splitContainer2.SplitterDistance = 0;
                            this.splitContainer3.SplitterDistance = 0;
                            return false;
                        }
                    }
                    else if (grpName == "CTR_NB_04")
                    {
                        int pos1 = strQUERY.IndexOf(";", nextPos + 2);
                        if (pos1 > 0)
                        {
                            m_strCTR_NB_04s = strQUERY.Substring(nextPos + 2, pos1 - nextPos - 2);
                            m_strCTR_NB_04s = m_strCTR_NB_04s.Replace("\r\n", "");
                            m_strCTR_NB_04s = m_strCTR_NB_04s.Replace(" ", "");
                        }
                        else
                        {
                            this.splitContainer2.SplitterDistance = 0;
                            this.splitContainer3.SplitterDistance = 0;
                            return false;
                        }
                    }
                    else if (grpName == "CTR_NB_05")
                    {
                        int pos1 = strQUERY.IndexOf(";", nextPos + 2);
                        if (pos1 > 0)
                        {
                            m_strCTR_NB_05s = strQUERY.Substring(nextPos + 2, pos1 - nextPos - 2);
                            m_strCTR_NB_05s = m_strCTR_NB_05s.Replace("\r\n", "");
                            m_strCTR_NB_05s = m_strCTR_NB_05s.Replace(" ", "");
                        }
                        else
                        {
                            this.splitContainer2.SplitterDistance = 0;
                            this.splitContainer3.SplitterDistance = 0;
                            return false;
                        }
                    }
                    else if (grpName == "CTR_NB_06")
                    {
                        int pos1 = strQUERY.IndexOf(";", nextPos + 2);
                        if (pos1 > 0)
                        {
                            m_strCTR_NB_06s = strQUERY.Substring(nextPos + 2, pos1 - nextPos - 2);
                            m_strCTR_NB_06s = m_strCTR_NB_06s.Replace("\r\n", "");
                            m_strCTR_NB_06s = m_strCTR_NB_06s.Replace(" ", "");
                        }
                        else
                        {
                            this.splitContainer2.SplitterDistance = 0;
                            this.splitContainer3.SplitterDistance = 0;
                            return false;
                        }
                    }
                    else if (grpName == "CTR_NB_07")
                    {
                        int pos1 = strQUERY.IndexOf(";", nextPos + 2);
                        if (pos1 > 0)
                        {
                            m_strCTR_NB_07s = strQUERY.Substring(nextPos + 2, pos1 - nextPos - 2);
                            m_strCTR_NB_07s = m_strCTR_NB_07s.Replace("\r\n", "");
                            m_strCTR_NB_07s = m_strCTR_NB_07s.Replace(" ", "");
                        }
                        else
                        {
                            this.splitContainer2.SplitterDistance = 0;
                            this.splitContainer3.SplitterDistance = 0;
                            return false;
                        }
                    }
                    else if (grpName == "CTR_NB_08")
                    {
                        int pos1 = strQUERY.IndexOf(";", nextPos + 2);
                        if (pos1 > 0)
                        {
                            m_strCTR_NB_08s = strQUERY.Substring(nextPos + 2, pos1 - nextPos - 2);
                            m_strCTR_NB_08s = m_strCTR_NB_08s.Replace("\r\n", "");
                            m_strCTR_NB_08s = m_strCTR_NB_08s.Replace(" ", "");
                        }
                        else
                        {
                            this.splitContainer2.SplitterDistance = 0;
                            this.splitContainer3.SplitterDistance = 0;
                            return false;
                        }
                    }
                    else if (grpName == "ZERO2NULL")
                    {
                        int pos1 = strQUERY.IndexOf(";", nextPos + 2);
                        if (pos1 > 0)
                        {
                            m_strZERO2NULLs = strQUERY.Substring(nextPos + 2, pos1 - nextPos - 2);
                            m_strZERO2NULLs = m_strZERO2NULLs.Replace("\r\n", "");
                            m_strZERO2NULLs = m_strZERO2NULLs.Replace(" ", "");
                        }
                        else
                        {
                            this.splitContainer2.SplitterDistance = 0;
                            this.splitContainer3.SplitterDistance = 0;
                            return false;
                        }
                    }
                    else if (grpName == "CHARTSERIES")
                    {
                        int pos1 = strQUERY.IndexOf(";", nextPos + 2);
                        if (pos1 > 0)
                        {
                            // The chart settings keep no spaces either, so any names listed in
                            // them must not depend on embedded spaces.
                            m_strCHARTSERIES = strQUERY.Substring(nextPos + 2, pos1 - nextPos - 2);
                            m_strCHARTSERIES = m_strCHARTSERIES.Replace("\r\n", "");
                            m_strCHARTSERIES = m_strCHARTSERIES.Replace(" ", "");
                        }
                        else
                        {
                            this.splitContainer2.SplitterDistance = 0;
                            this.splitContainer3.SplitterDistance = 0;
                            return false;
                        }
                    }
                    else if (grpName == "CHARTXPOINT")
                    {
                        int pos1 = strQUERY.IndexOf(";", nextPos + 2);
                        if (pos1 > 0)
                        {
                            m_strCHARTXPOINT = strQUERY.Substring(nextPos + 2, pos1 - nextPos - 2);
                            m_strCHARTXPOINT = m_strCHARTXPOINT.Replace("\r\n", "");
                            m_strCHARTXPOINT = m_strCHARTXPOINT.Replace(" ", "");
                        }
                        else
                        {
                            this.splitContainer2.SplitterDistance = 0;
                            this.splitContainer3.SplitterDistance = 0;
                            return false;
                        }
                    }
                    else if (grpName == "CHARTVALUES")
                    {
                        int pos1 = strQUERY.IndexOf(";", nextPos + 2);
                        if (pos1 > 0)
                        {
                            m_strCHARTVALUES = strQUERY.Substring(nextPos + 2, pos1 - nextPos - 2);
                            m_strCHARTVALUES = m_strCHARTVALUES.Replace("\r\n", "");
                            m_strCHARTVALUES = m_strCHARTVALUES.Replace(" ", "");
                        }
                        else
                        {
                            this.splitContainer2.SplitterDistance = 0;
                            this.splitContainer3.SplitterDistance = 0;
                            return false;
                        }
                    }
                    else if (grpName == "CROSSTABSERIES")
                    {
                        int pos1 = strQUERY.IndexOf(";", nextPos + 2);
                        if (pos1 > 0)
                        {
                            // The crosstab lists are stored here only; m_bIsCROSSTAB stays false
                            // in this method whatever they contain.
                            m_strCROSSTABSERIES = strQUERY.Substring(nextPos + 2, pos1 - nextPos - 2);
                            m_strCROSSTABSERIES = m_strCROSSTABSERIES.Replace("\r\n", "");
                            m_strCROSSTABSERIES = m_strCROSSTABSERIES.Replace(" ", "");
                        }
                        else
                        {
                            this.splitContainer2.SplitterDistance = 0;
                            this.splitContainer3.SplitterDistance = 0;
                            return false;
                        }
                    }
                    else if (grpName == "CROSSTABVALUES")
                    {
                        int pos1 = strQUERY.IndexOf(";", nextPos + 2);
                        if (pos1 > 0)
                        {
                            m_strCROSSTABVALUES = strQUERY.Substring(nextPos + 2, pos1 - nextPos - 2);
                            m_strCROSSTABVALUES = m_strCROSSTABVALUES.Replace("\r\n", "");
                            m_strCROSSTABVALUES = m_strCROSSTABVALUES.Replace(" ", "");
                        }
                        else
                        {
                            this.splitContainer2.SplitterDistance = 0;
                            this.splitContainer3.SplitterDistance = 0;
                            return false;
                        }
                    }
                    else if (grpName == "REMARK")
                    {
                        int pos1 = strQUERY.IndexOf(";", nextPos + 2);
                        if (pos1 > 0)
                        {
                            // REMARK is not stored. Its raw text, spaces and line breaks included,
                            // goes straight to the frame's status bar, but it still needs its ";"
                            // like every other header.
                            IGlobal.IMFrame.SetStatusBarMessage(strQUERY.Substring(nextPos + 2, pos1 - nextPos - 2));
                        }
                        else
                        {
                            this.splitContainer2.SplitterDistance = 0;
                            this.splitContainer3.SplitterDistance = 0;
                            return false;
                        }
                    }
                    else if (grpName == "PROCEDURE_PRE")
                    {
                        int pos1 = strQUERY.IndexOf(";", nextPos + 2);
                        if (pos1 > 0)
                        {
                            // PROCEDURE_PRE and PROCEDURE keep their text exactly as written,
                            // spaces and line breaks included, unlike the list settings.
                            m_strPROCEDURE_PRE = strQUERY.Substring(nextPos + 2, pos1 - nextPos - 2);
                        }
                        else
                        {
                            this.splitContainer2.SplitterDistance = 0;
                            this.splitContainer3.SplitterDistance = 0;
                            return false;
                        }
                    }
                    else if (grpName == "PROCEDURE")
                    {
                        int pos1 = strQUERY.IndexOf(";", nextPos + 2);
                        if (pos1 > 0)
                        {
                            // Whether PROCEDURE ends up non-empty decides the enabled state of
                            // buttonEXEC_PROCEDURE at the end of this method.
                            m_strPROCEDURE = strQUERY.Substring(nextPos + 2, pos1 - nextPos - 2);
                        }
                        else
                        {
                            this.splitContainer2.SplitterDistance = 0;
                            this.splitContainer3.SplitterDistance = 0;
                            return false;
                        }
                    }
                    else if (grpName.Length == 2 && int.TryParse(grpName, out _))
                    {
                        //조건 컨트롤 정보 셋팅
                        int pos1 = strQUERY.IndexOf(";", nextPos + 2);
                        if (pos1 > 0)
                        {
                            // At most 99 entries are accepted. Meeting a 100th aborts the whole
                            // form with both splitters collapsed, even though the first 99 were
                            // already stored.
                            if (itemcnt >= 99)
                            {
                                this.splitContainer2.SplitterDistance = 0;
                                this.splitContainer3.SplitterDistance = 0;
                                return false;
                            }
                            // The text from "]:" to ";" is passed on unchanged, spaces and line
                            // breaks included. Slots are filled in the order entries appear, not
                            // by their number: "[05]" written before "[01]" puts entry 5 in slot
                            // 0.
                            SetCondition_Item(itemcnt, strQUERY.Substring(nextPos + 2, pos1 - nextPos - 2));
                            // SetCondition_Item must run first: it replaces the whole slot at
                            // itemcnt, which would drop an iItem written before it.
                            m_Condition_Item[itemcnt].iItem = int.Parse(strQUERY.Substring(ProcessFrom, 2));
                            // Duplicate numbers are not merged; each occurrence takes its own
                            // slot.
                            itemcnt++;
                        }
                        else
                        {
                            this.splitContainer2.SplitterDistance = 0;
                            this.splitContainer3.SplitterDistance = 0;
                            return false;
                        }
                    }	
                    #endregion
                }
            }
            // From here on m_ioneConditionItemCount bounds every index into m_oCondition and
            // m_Condition_Item.
            m_ioneConditionItemCount = itemcnt;
            // Three condition controls share a row, so the row count is the item count divided by
            // three and rounded up: 7 items give (7 + 2) / 3 = 3 rows, 6 give 2, 1 gives 1 and 0
            // gives 0.
            m_ioneConditionRowCount = (itemcnt + 2) / 3;
            //2007-01-12 Form Row 갯수 별 Form 콘트롤 조정
            if (m_ioneConditionRowCount > 0)
            {
                // Each row takes 22 pixels plus a fixed 18, so 3 rows give 3 * 22 + 16 + 2 = 84.
                // splitContainer3 is set to 0 in both branches.
                this.splitContainer2.SplitterDistance = m_ioneConditionRowCount * 22 + 16 + 2;
                this.splitContainer3.SplitterDistance = 0;
            }
            else
            {
                // With no numbered entries the condition area stays collapsed, yet the grid
                // remains visible and the method still returns true.
                this.splitContainer2.SplitterDistance = 0;
                this.splitContainer3.SplitterDistance = 0;
            }

            //2007-01-12 조건 컨트롤 생성
            m_oCondition = new Control[m_ioneConditionItemCount];
            // One OneGridItem per row; its TabIndex is its row number, so tabbing moves row by
            // row.
            m_OneGridItem = new OneGridItem[m_ioneConditionRowCount];
            for (int i = 0; i < m_ioneConditionRowCount; i++)
            {
                m_OneGridItem[i] = new OneGridItem();
                m_OneGridItem[i].TabIndex = i;
                m_OneGridItem[i].Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                m_OneGridItem[i].BackColor = Color.FromArgb(238,241,245);

                // Each row gets its controls in reverse, third cell first. Every real control's
                // TabIndex is its cell number j, so tabbing within a row follows cell order
                // whatever the add order.
                for (int j = 2; j >= 0; j--)
                {
                    // A cell index past the last entry gets an inert L_Base with no tab stop, so
                    // every row holds three controls. With 7 entries, row 2 holds entry 6 plus
                    // fillers for cells 7 and 8.
                    if (i * 3 + j >= m_ioneConditionItemCount)
                    {
                        L_Base ctrl_L_Base = new L_Base();
                        ctrl_L_Base.TabStop = false;
                        m_OneGridItem[i].Controls.Add(ctrl_L_Base);
                    }
                    else
                    {
                        // The starting value of 60 is overwritten in every typed branch below, and
                        // the default branch does not use it.
                        int labelwidth = 60;
                        switch (m_Condition_Item[i * 3 + j].ctrlType)
                        {
                            #region Combo Control
                            case enum_ControlType.L_Combo:
                                #region Combo Control
                                #region
                                //2006-06-08 Combo
                                L_Combo ctrl_Combo = new L_Combo();
                                //2007-04-14 TabIndex
                                ctrl_Combo.TabIndex = j;
                                // Every combo built here has TotalInclude turned on and takes its
                                // title, label width and required flag from its entry.
                                ctrl_Combo.TotalInclude = true;
                                //2007-01-12 필드 TabStop
                                ctrl_Combo.TabStop = true;

                                //2007-01-12 필드 타이틀
                                ctrl_Combo.LabelText = m_Condition_Item[i * 3 + j].strTitle;
                                //2007-01-12 필드 타이틀 Alight
                                ctrl_Combo.LabelTextAlign = ContentAlignment.MiddleRight;

                                //2007-01-12 필드 타이틀 길이
                                labelwidth = (ctrl_Combo.LabelText.Length > 10 ?
                                    (ctrl_Combo.LabelText.Length < 20 ? (ctrl_Combo.LabelText.Length * 7) + 4 : 144) : 70);
                                // The label width rule is shared by all typed branches. Titles up
                                // to 10 characters get 70, titles of 11 to 19 get length * 7 + 4
                                // (15 characters give 109), and titles of 20 or more are capped at
                                // 144. The height is always 18.
                                ctrl_Combo.LabelSize = new Size(labelwidth, 18);

                                //2007-01-12 Require-Item
                                ctrl_Combo.IsRequireControl = m_Condition_Item[i * 3 + j].bEssence;

                                //콤보박스 검색
                                if (m_Condition_Item[i * 3 + j].strFlagName.Length > 0)
                                {
                                    // With a flag name, the list comes from CtrlCode.GetCodeData
                                    // and a copy of that table is bound, with FLAG_CD as the value
                                    // and FLAG_NM as the shown text. With an empty name the combo
                                    // gets no data source at all.
                                    DataTable dt = CtrlCode.GetCodeData(m_Condition_Item[i * 3 + j].strFlagName, null);
                                    ctrl_Combo.DataSource = dt.Copy();
                                    ctrl_Combo.ValueMember = "FLAG_CD";
                                    ctrl_Combo.DisplayMember = "FLAG_NM";
                                }
                                m_oCondition[i * 3 + j] = ctrl_Combo;	
                                #endregion
                                #endregion Code Control
                                break;
                            #endregion Combo Control
                                #region Currency Control
                            case enum_ControlType.L_CurrencyText:
                                #region
                                L_CurrencyText ctrl_CurrencyText = new L_CurrencyText();
                                ctrl_CurrencyText.TabIndex = j;
                                //2007-01-12 필드 TabStop
                                ctrl_CurrencyText.TabStop = true;

                                //2007-01-12 필드 타이틀
                                ctrl_CurrencyText.LabelText = m_Condition_Item[i * 3 + j].strTitle;
                                //2007-01-12 필드 타이틀 Alight
                                ctrl_CurrencyText.LabelTextAlign = ContentAlignment.MiddleRight;

                                //2007-01-12 필드 타이틀 길이
                                labelwidth = (ctrl_CurrencyText.LabelText.Length > 10 ?
                                    (ctrl_CurrencyText.LabelText.Length < 20 ? (ctrl_CurrencyText.LabelText.Length * 7) + 4 : 144) : 70);
                                ctrl_CurrencyText.LabelSize = new Size(labelwidth, 18);

                                ctrl_CurrencyText.IsRequireControl = m_Condition_Item[i * 3 + j].bEssence;
                                // SO_SQ entries get no group separator and 5 and 0 for the two
                                // digit settings; every other currency entry gets 13 and 6.
                                if (m_Condition_Item[i * 3 + j].ItemType == enum_ItemType.SO_SQ)
                                {
                                    ctrl_CurrencyText.AControl.CurrencyGroupSeparator = "";
                                    ctrl_CurrencyText.CurrencyNumberDigit = 5;
                                    ctrl_CurrencyText.CurrencyDecimalDigit = 0;
                                }
                                else
                                {
                                    ctrl_CurrencyText.CurrencyNumberDigit = 13;
                                    ctrl_CurrencyText.CurrencyDecimalDigit = 6;
                                }
                                m_oCondition[i * 3 + j] = ctrl_CurrencyText;	
                                #endregion
                                break;
                            #endregion Currency Control
                            #region Date Control
                            case enum_ControlType.L_Date:
                                #region
                                L_Date ctrl_Date = new L_Date();
                                ctrl_Date.TabIndex = j;
                                //2007-01-12 필드 TabStop
                                ctrl_Date.TabStop = true;

                                //2007-01-12 필드 타이틀
                                ctrl_Date.LabelText = m_Condition_Item[i * 3 + j].strTitle;
                                //2007-01-12 필드 타이틀 Alight
                                ctrl_Date.LabelTextAlign = ContentAlignment.MiddleRight;

                                //2007-01-12 필드 타이틀 길이
                                labelwidth = (ctrl_Date.LabelText.Length > 10 ?
                                    (ctrl_Date.LabelText.Length < 20 ? (ctrl_Date.LabelText.Length * 7) + 4 : 144) : 70);

                                ctrl_Date.LabelSize = new Size(labelwidth, 18);

                                ctrl_Date.IsRequireControl = m_Condition_Item[i * 3 + j].bEssence;
                                //2007-04-14 L_Date 마스크 설정
                                ctrl_Date.DatePickerMaskFormat = m_Condition_Item[i * 3 + j].strMask;

                                // Only DT_S, DT_T and DT_E get a preset text, taken from the
                                // frame's month-first-day, today and month-end strings; other item
                                // types start empty.
                                switch (m_Condition_Item[i * 3 + j].ItemType)
                                {
                                    case enum_ItemType.DT_S:
                                        ctrl_Date.AControl.Text = IGlobal.IMFrame.Dt_MonthFirstDayShortString;
                                        break;
                                    case enum_ItemType.DT_T:
                                        ctrl_Date.AControl.Text = IGlobal.IMFrame.Dt_TodayShortString;
                                        break;
                                    case enum_ItemType.DT_E:
                                        ctrl_Date.AControl.Text = IGlobal.IMFrame.Dt_MonthEndDayShortString;
                                        break;
                                }


                                m_oCondition[i * 3 + j] = ctrl_Date;	
                                #endregion
                                break;
                            #endregion Date Control
                            #region Mask Control
                            case enum_ControlType.L_Mask:
                                #region
                                L_Mask ctrl_Mask = new L_Mask();
                                ctrl_Mask.TabIndex = j;
                                //2007-01-12 필드 TabStop
                                ctrl_Mask.TabStop = true;

                                //2007-01-12 필드 타이틀
                                ctrl_Mask.LabelText = m_Condition_Item[i * 3 + j].strTitle;
                                //2007-01-12 필드 타이틀 Alight
                                ctrl_Mask.LabelTextAlign = ContentAlignment.MiddleRight;

                                //2007-01-12 필드 타이틀 길이
                                labelwidth = (ctrl_Mask.LabelText.Length > 10 ?
                                    (ctrl_Mask.LabelText.Length < 20 ? (ctrl_Mask.LabelText.Length * 7) + 4 : 144) : 70);

                                ctrl_Mask.LabelSize = new Size(labelwidth, 18);

                                ctrl_Mask.MaxLength = m_Condition_Item[i * 3 + j].iCodeLength;
                                // The input width grows by 8 per allowed character, plus 8, capped
                                // at 180. A length of 4 gives 40, while 25 would give 208 and is
                                // cut to 180.
                                ctrl_Mask.AControlSize = new Size((ctrl_Mask.MaxLength * 8 + 8 < 180 ? ctrl_Mask.MaxLength * 8 + 8 : 180), 18);

                                ctrl_Mask.IsRequireControl = m_Condition_Item[i * 3 + j].bEssence;
                                //2007-04-14 L_Mask 마스크 설정
                                ctrl_Mask.MaskFormat = m_Condition_Item[i * 3 + j].strMask;
                                // YEAR takes characters 0 to 3 and MONTH characters 4 and 5 of
                                // Dt_TodayShortString, so MONTH needs that string to be at least 6
                                // characters long.
                                switch (m_Condition_Item[i * 3 + j].ItemType)
                                {
                                    case enum_ItemType.YEAR:
                                        ctrl_Mask.AControl.Text = IGlobal.IMFrame.Dt_TodayShortString.Substring(0, 4);
                                        break;
                                    case enum_ItemType.MONTH:
                                        ctrl_Mask.AControl.Text = IGlobal.IMFrame.Dt_TodayShortString.Substring(4, 2);
                                        break;
                                }
                                
                                m_oCondition[i * 3 + j] = ctrl_Mask;	
                                #endregion
                                break;
                            #endregion Mask Control
                            #region Text Control
                            case enum_ControlType.L_Text:
                                //2007-01-12 필드 TabIndex

                                L_Text ctrl_L_Text = new L_Text();

                                ctrl_L_Text.TabIndex = j;
                                //2007-01-12 필드 TabStop
                                ctrl_L_Text.TabStop = true;

                                //2007-01-12 필드 타이틀
                                ctrl_L_Text.LabelText = m_Condition_Item[i * 3 + j].strTitle;
                                //2007-01-12 필드 타이틀 Alight
                                ctrl_L_Text.LabelTextAlign = ContentAlignment.MiddleRight;

                                //2007-01-12 필드 타이틀 길이
                                labelwidth = (ctrl_L_Text.LabelText.Length > 10 ?
                                    (ctrl_L_Text.LabelText.Length < 20 ? (ctrl_L_Text.LabelText.Length * 7) + 4 : 144) : 70);

                                ctrl_L_Text.LabelSize = new Size(labelwidth, 18);

                                // Only the maximum length comes from iCodeLength here; the input
                                // width is set later, once the rows are placed.
                                ctrl_L_Text.AControlMaxLength = m_Condition_Item[i * 3 + j].iCodeLength;
                                ctrl_L_Text.IsRequireControl = m_Condition_Item[i * 3 + j].bEssence;

                                m_oCondition[i * 3 + j] = ctrl_L_Text;
                                break;
	                        #endregion Text Control
                            #region Text_Button Control
                            case enum_ControlType.L_Text_Button:
                                #region
                                L_Text_Button ctrl_L_Text_Button = new L_Text_Button();
                                ctrl_L_Text_Button.TabIndex = j;
                                //2007-01-12 필드 TabStop
                                ctrl_L_Text_Button.TabStop = true;

                                //2007-01-12 필드 타이틀
                                ctrl_L_Text_Button.LabelText = m_Condition_Item[i * 3 + j].strTitle;
                                //2007-01-12 필드 타이틀 Alight
                                ctrl_L_Text_Button.LabelTextAlign = ContentAlignment.MiddleRight;

                                //2007-01-12 필드 타이틀 길이
                                labelwidth = (ctrl_L_Text_Button.LabelText.Length > 10 ?
                                    (ctrl_L_Text_Button.LabelText.Length < 20 ? (ctrl_L_Text_Button.LabelText.Length * 7) + 4 : 144) : 70);

                                ctrl_L_Text_Button.LabelSize = new Size(labelwidth, 18);

                                ctrl_L_Text_Button.AControlMaxLength = m_Condition_Item[i * 3 + j].iCodeLength;

                                ctrl_L_Text_Button.IsRequireControl = m_Condition_Item[i * 3 + j].bEssence;

                                // The help ID, second code and where clause pass through to the
                                // control, and its help-button click is routed to
                                // ctrl_L_Text_Button_HelpButtonClick.
                                ctrl_L_Text_Button.HelpID = m_Condition_Item[i * 3 + j].helpID;
                                ctrl_L_Text_Button.Code2 = m_Condition_Item[i * 3 + j].strCode2;
                                ctrl_L_Text_Button.WhereClause = m_Condition_Item[i * 3 + j].strWhereClause;
                                ctrl_L_Text_Button.HelpButtonClick += new HelpButtonClickEventHandler(ctrl_L_Text_Button_HelpButtonClick);

                                m_oCondition[i * 3 + j] = ctrl_L_Text_Button;
                                break; 
                                #endregion
                            #endregion Text_Button Control
                            #region Text_Button_Text Control
                            case enum_ControlType.L_Text_Button_Text:
                                #region
                                L_Text_Button_Text ctrl_L_Text_Button_Text = new L_Text_Button_Text();

                                //2007-01-12 필드 TabIndex
                                ctrl_L_Text_Button_Text.TabIndex = j;
                                //2007-01-12 필드 TabStop
                                ctrl_L_Text_Button_Text.TabStop = true;

                                //2007-01-12 필드 타이틀
                                ctrl_L_Text_Button_Text.LabelText = m_Condition_Item[i * 3 + j].strTitle;
                                //2007-01-12 필드 타이틀 Alight
                                ctrl_L_Text_Button_Text.LabelTextAlign = ContentAlignment.MiddleRight;

                                //2007-01-12 필드 타이틀 길이
                                labelwidth = (ctrl_L_Text_Button_Text.LabelText.Length > 10 ?
                                    (ctrl_L_Text_Button_Text.LabelText.Length < 20 ? (ctrl_L_Text_Button_Text.LabelText.Length * 7) + 4 : 144) : 70);

                                ctrl_L_Text_Button_Text.LabelSize = new Size(labelwidth, 18);

                                ctrl_L_Text_Button_Text.AControlMaxLength = m_Condition_Item[i * 3 + j].iCodeLength;

                                // The code box width is 8 per character, capped at 66: 6
                                // characters give 48, while 10 would give 80 and is cut to 66. A
                                // length of 0 gives a width of 0.
                                ctrl_L_Text_Button_Text.AControlSize = new Size((ctrl_L_Text_Button_Text.AControlMaxLength * 8 < 66 ? ctrl_L_Text_Button_Text.AControlMaxLength * 8 : 66), 18);

                                ctrl_L_Text_Button_Text.IsRequireControl = m_Condition_Item[i * 3 + j].bEssence;

                                ctrl_L_Text_Button_Text.HelpID = m_Condition_Item[i * 3 + j].helpID;
                                ctrl_L_Text_Button_Text.Code2 = m_Condition_Item[i * 3 + j].strCode2;
                                ctrl_L_Text_Button_Text.WhereClause = m_Condition_Item[i * 3 + j].strWhereClause;

                                // 사용자 권한(그룹 정책의 관리자 업무 그룹 내 화면별 최상위 권한 코드)
                                int iUserRight = int.Parse(IGlobal.CurrentPage.Grant.ToString() == "" ? "4" : IGlobal.CurrentPage.Grant.ToString());
                               // Lower levels allow more editing. DIV_CD stays editable only at
                               // level 1, DEPT_CD up to level 2 and EMP_CD up to level 3. At the
                               // default of 4 all three are disabled, but they still show the
                               // user's own code and name.
                               switch (m_Condition_Item[i * 3 + j].ItemType)
                                {
                                    case enum_ItemType.DIV_CD:
                                        ctrl_L_Text_Button_Text.AControl.Text = IGlobal.InfoUser.BizareaCode;
                                        ctrl_L_Text_Button_Text.CControl.Text = IGlobal.InfoUser.BizareaName;

                                        if (iUserRight > 1)
                                        {
                                            ctrl_L_Text_Button_Text.Enabled = false;  // 조회만 가능     
                                        }
                                        break;
                                    case enum_ItemType.DEPT_CD:
                                        ctrl_L_Text_Button_Text.AControl.Text = IGlobal.InfoUser.DeptCode;
                                        ctrl_L_Text_Button_Text.CControl.Text = IGlobal.InfoUser.DeptName;

                                        if (iUserRight > 2)
                                        {
                                            ctrl_L_Text_Button_Text.Enabled = false;  // 조회만 가능     
                                        }
                                        break;
                                    case enum_ItemType.EMP_CD:
                                        ctrl_L_Text_Button_Text.AControl.Text = IGlobal.InfoUser.UserCode;
                                        ctrl_L_Text_Button_Text.CControl.Text = IGlobal.InfoUser.UserName;

                                        if (iUserRight > 3)
                                        {
                                            ctrl_L_Text_Button_Text.Enabled = false;  // 조회만 가능     
                                        }
                                        break;
                                    // TR_CD, SHIP_CD and ITEM_CD get neither a preset value nor a
                                    // restriction.
                                    case enum_ItemType.TR_CD:
                                        break;
                                    case enum_ItemType.SHIP_CD:
                                        break;
                                    case enum_ItemType.ITEM_CD:
                                        break;
                                }
                               // The handlers are attached only after the preset values are
                               // written, so the TextChanged handler is not raised by the
                               // prefilled user code.
                               ctrl_L_Text_Button_Text.HelpButtonClick += new HelpButtonClickEventHandler(ctrl_L_Text_Button_Text_HelpButtonClick);
                               ctrl_L_Text_Button_Text.AControl.TextChanged += new EventHandler(ctrl_L_Text_Button_Text_AControl_TextChanged);

                                m_oCondition[i * 3 + j] = ctrl_L_Text_Button_Text;
                                break;
                                #endregion
                            #endregion Text_Button_Text Control
                            default:
                                // Any control type not listed gets an inert L_Base, so when the
                                // loop ends every slot of m_oCondition is non-null and the casts
                                // below only meet the types they expect.
                                L_Base ctrl_L_Base = new L_Base();
                                ctrl_L_Base.TabStop = false;
                                m_oCondition[i * 3 + j] = ctrl_L_Base;
                                break;
                        }
                        // Only real entries reach this line; fillers were added in the other
                        // branch.
                        m_OneGridItem[i].Controls.Add(m_oCondition[i * 3 + j]);
                    }
                }
                // Row names are 1-based: row 0 becomes "oneGridItem1".
                m_OneGridItem[i].Name = string.Format("oneGridItem{0}", i + 1);
            }

            // The old rows are cleared before the new ones are added, so a second call replaces
            // the form instead of appending. ReSetBindingItems then runs against the new row set.
            this.oneCondition.ItemCollection.Clear();
            oneCondition.ItemCollection.AddRange(m_OneGridItem);
            oneCondition.ReSetBindingItems();

            // Input widths are set only after the rows sit in oneCondition, using each control's
            // Width at that point. The input fills what the label leaves, minus 10 for plain
            // inputs, so a 300-wide text field with a 70 label gets 220. Date and mask controls
            // keep their own sizes.
            for (int i = 0; i < m_oCondition.Length; i++)
            {
                switch (m_Condition_Item[i].ctrlType)
                {
                    case enum_ControlType.L_Combo:
                        ((L_Combo)m_oCondition[i]).AControl.Width = m_oCondition[i].Width - ((L_Combo)m_oCondition[i]).Label.Size.Width - 10;
                        break;
                    case enum_ControlType.L_CurrencyText:
                        ((L_CurrencyText)m_oCondition[i]).AControl.Width = m_oCondition[i].Width - ((L_CurrencyText)m_oCondition[i]).Label.Size.Width - 10;
                        break;
                    case enum_ControlType.L_Text:
                        ((L_Text)m_oCondition[i]).AControl.Width = m_oCondition[i].Width - ((L_Text)m_oCondition[i]).Label.Size.Width - 10;
                        break;
                    // Controls with a help button leave 30 instead of 10, so with width 300 and
                    // label 70 the input gets 200.
                    case enum_ControlType.L_Text_Button:
                        ((L_Text_Button)m_oCondition[i]).AControl.Width = m_oCondition[i].Width - ((L_Text_Button)m_oCondition[i]).Label.Size.Width - 30;
                        break;
                    // For the three-part control, CControl takes what remains after the label, the
                    // code box (AControl) and 30. With 300 width, an 81 label and a 48 code box,
                    // it gets 141.
                    case enum_ControlType.L_Text_Button_Text:
                        ((L_Text_Button_Text)m_oCondition[i]).CControl.Width = m_oCondition[i].Width - ((L_Text_Button_Text)m_oCondition[i]).Label.Size.Width - ((L_Text_Button_Text)m_oCondition[i]).AControl.Width - 30;
                        break;
                }
            }

            //2011.01.25 필드 확인해서 프로시저 실행 버튼  Enable/Disable 설정
            buttonEXEC_PROCEDURE.Enabled = m_strPROCEDURE.Length > 0 ? true : false;
            
            //2007-01-12 조회 Head 생성
            SelectHeader(false);

            splitContainer2.Refresh();
            // Focus goes to the first enabled control, which matters when the business area,
            // department or user fields were disabled above.
            this.oneCondition.SetFocusEnabledFirstControl();

            // true means both markers were found and every header had its ";", even if no
            // condition entries were defined.
            return true;
        }

    }
}
