/*
 * A WinForms page that lists saved entries in _flexMain, keyed by CO_CD, MENU_HEAD and SQ, and
 * lays out a result table across two more grids. The constructor allocates the condition array and
 * hooks the print helper. StartInitControl registers the grids and builds the main grid.
 * StartInitData then reads the grant, wires the grid and condition events, runs SelectMain, and on
 * "ZZ" pages locks the page to its first entry. InitGridH takes every column that IsGROUPField
 * marks and InitGridD takes the rest. Each builds its columns from m_dtData when data exists, or
 * only from the comma count of m_strLENGTHs otherwise.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Selneza.Asp.Pages.Common;
using Selneza.Asp.Pages.Common.BPM;

using Selneza.Asp.Windows.Base;
using Selneza.Asp.Windows.AutoPrint;
using Selneza.Asp.Windows.Print;
using Selneza.Asp.Windows.OneControls.FlexGrids;

using C1.Win.C1FlexGrid;
using ChartFX.WinForms;


namespace Selneza.Asp.Pages.Sys
{
    public partial class SYZ9000 : Selneza.Asp.Windows.Forms.PageBase
    {
        /// <summary>
        /// Created by the field initializer so the constructor can subscribe its dialog and print
        /// events before any other setup runs.
        /// </summary>
        public  Selneza.Asp.Windows.Print.I_PrintHelper m_prnHelper = new Selneza.Asp.Windows.Print.I_PrintHelper();
        private Selneza.Asp.Pages.Common.BPM.BPM_Functions m_BPM_Functions;

        private bool m_bSearching = false;
        /// <summary>
        /// Stays null until StartInitControl builds it for the execute directory and the "SYZ9000"
        /// section.
        /// </summary>
        public Selneza.BCL.Util.ICube.NeoICubeIniReader m_IniReader;
        private Size m_szOCondition = new Size(0,0);

        /// <summary>
        /// Stays 0 until StartInitData parses the page grant; an empty grant string is read as 4.
        /// </summary>
        public Int32 m_iGlobalGrant = 0;
        private int _PrintFlag = -1;
        private Selneza.Asp.Pages.Common.PersonalInfoEnc m_cubeEnc = Selneza.Asp.Pages.Common.PersonalInfoEnc.ICube;
        private int m_ioneConditionRowCount;
        private int m_ioneConditionItemCount;

        private string m_strQUERY;
        private string m_strSUMFields;
        private string m_strGROUPFields;
        private string m_strTITLEs;
        /// <summary>
        /// Read as a comma-separated list: when no data exists, InitGridH and InitGridD derive
        /// their column count from its commas alone.
        /// </summary>
        private string m_strLENGTHs;
        private string m_strDATEMASKs;
        private string m_strCTR_NB_02s;
        private string m_strCTR_NB_03s;
        private string m_strCTR_NB_04s;
        private string m_strCTR_NB_05s;
        private string m_strCTR_NB_06s;
        private string m_strCTR_NB_07s;
        private string m_strCTR_NB_08s;
        private string m_strZERO2NULLs;

        private string m_strCHARTSERIES;
        private string m_strCHARTXPOINT;
        private string m_strCHARTVALUES;
        private bool m_bIsCHART;

        private string m_strPROCEDURE_PRE;
        private string m_strPROCEDURE;
        private string m_strCROSSTABSERIES;
        private string m_strCROSSTABVALUES;
        private bool m_bIsCROSSTAB;
        private struct_CROSSTAB_Col_Info[] m_CROSSTAB_Col_Info;

        private struct_Condition_Item[] m_Condition_Item;
        private Control[] m_oCondition;
        private Selneza.Asp.Windows.OneControls.OneGrids.OneGridItem[] m_OneGridItem;

        /// <summary>
        /// Source of column count, names, types and MaxLength for the H and D layouts whenever
        /// bIsExistsData is true; its column positions are the indexes IsGROUPField is asked about.
        /// </summary>
        private System.Data.DataTable m_dtData;
        private System.Data.DataTable m_dtOriginData;

        private System.ComponentModel.IContainer components;
        private Selneza.Asp.Windows.OneControls.OneGrids.OneGrid oneCondition;
        private Selneza.BCL.Windows.Controls.Controls.Container.SplitContainerExt splitContainer1;
        private Selneza.BCL.Windows.Controls.Controls.Container.SplitContainerExt splitContainer2;
        private Selneza.Asp.Windows.OneControls.FlexGrids.FlexGrid _flexH;
        private Selneza.Asp.Windows.OneControls.FlexGrids.FlexGrid _flexD;
        private Selneza.Asp.Windows.Base.TitleBar.ButtonVS buttonOpen_SQL_Dlg;
        private Selneza.Asp.Windows.OneControls.FlexGrids.FlexGrid _flexMain;
        private Selneza.BCL.Windows.Controls.Controls.Container.SplitContainerExt splitContainer3;
        private Selneza.Asp.Windows.Charts.ChartFX2.ChartF chartF1;
        private Selneza.Asp.Windows.Base.TitleBar.ButtonVS buttonINIT_DEFULT_RDF;
        private Selneza.Asp.Windows.Base.TitleBar.ButtonVS buttonCOPY;
        private Selneza.Asp.Windows.Base.TitleBar.ButtonVS buttonEXEC_PROCEDURE;
        private Selneza.Asp.Windows.Base.TitleBar.ButtonVS buttonCOPY_TO_MENU;
        
        public SYZ9000()
        {
            InitializeComponent();

            // The condition item array has a fixed size of 999; CreateOneGrid takes at most 99
            // conditions.
            m_Condition_Item = new SYZ9000.struct_Condition_Item[999];

            // Subscribing in the constructor means print requests routed through m_prnHelper reach
            // this page's handlers from the moment it exists.
            m_prnHelper.OnPrintDialogEventProc += new Selneza.Asp.Windows.Print.I_PrintHelper.PrintDialogEventHandler(m_prnHelper_OnPrintDialogEventProc);
            m_prnHelper.OnPrintEventProc += new Selneza.Asp.Windows.Print.I_PrintHelper.PrintEventHandler(m_prnHelper_OnPrintEventProc);
        }

        protected override void StartInitControl()
        {
            try
            {
                // If this constructor throws, the catch below shows the error and skips everything
                // after it, so no grid is registered and the main grid is never built.
                m_IniReader = new Selneza.BCL.Util.ICube.NeoICubeIniReader(IGlobal.InfoSys.ExecuteDir, "SYZ9000");
                m_BPM_Functions = new Selneza.Asp.Pages.Common.BPM.BPM_Functions();

                // Only _flexMain gets a page-specific id here; _flexH and _flexD receive page- and
                // SQ-specific ids later, in InitGridH and InitGridD.
                SetGrid(new Control[] { oneCondition, _flexMain, _flexH, _flexD});
                this.oneCondition.UniqueID =  "oneCondition";
                this._flexMain.UniqueID =  "_flexMain_" + base.InfoPage.PageCode;
                this._flexH.UniqueID =  "_flexH";
                this._flexD.UniqueID =  "_flexD";

                // Equals on the module code is case-sensitive, so only an exact "S" shows the two
                // copy buttons; any other value hides both.
                if (base.InfoPage.Module.Equals("S"))
                {
                    this.buttonCOPY_TO_MENU.Visible = true;
                    this.buttonCOPY.Visible = true;
                }
                else
                {
                    this.buttonCOPY_TO_MENU.Visible = false;
                    this.buttonCOPY.Visible = false;
                }

                // 조회에 대한 grid init를 실행한다.
                this.InitGridMain();

                // Lets pending layout and paint messages run before StartInitData starts wiring
                // events and loading data.
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                IGlobal.IMFrame.ShowError(ex);
            }
        }

        protected override void StartInitData()
        {
            try
            {
                // Int32.Parse throws on a non-numeric grant; the catch below then shows the error,
                // and none of the event wiring or the initial search runs.
                m_iGlobalGrant = Int32.Parse(IGlobal.CurrentPage.Grant.ToString() == "" ? "4" : IGlobal.CurrentPage.Grant.ToString());
                m_cubeEnc.Init();

                // Handlers are attached before SelectMain, so any row change caused by the first
                // load already reaches them.
                _flexMain.AfterRowChange += new RangeEventHandler(_flexMain_AfterRowChange);
                this._flexMain.DBHandler += new Selneza.Asp.Windows.OneControls.FlexGrids.FlexGridDBEventHandler(this._flexMain_DBHandler);
                this._flexMain.Enter += new EventHandler(_flexMain_Enter);
                this.oneCondition.BeforeItemFocusChange += new Selneza.Asp.Windows.OneControls.OneGrids.Events.ItemFocusEventHandler(oneCondition_BeforeItemFocusChange);
                this.oneCondition.Enter += new EventHandler(oneCondition_Enter);
                this.oneCondition.SizeChanged += new EventHandler(oneCondition_SizeChanged);
                _flexH.AfterRowChange += new RangeEventHandler(_flexH_AfterRowChange);
                _flexD.AfterRowChange += new RangeEventHandler(_flexD_AfterRowChange);
                _flexD.PopupClick += new Selneza.Asp.Windows.OneControls.FlexGrids.Events.PopupClickEventHandler(_flexD_PopupClick);

                // 기본 조회를 실행한다.
                this.SelectMain();
                splitContainer2.Refresh();

                // Reads the third and fourth characters of the page code, e.g. "ABZZ10" gives
                // "ZZ"; a code shorter than four characters throws ArgumentOutOfRangeException,
                // which the catch shows.
                if (base.InfoPage.PageCode.Substring(2, 2).Equals("ZZ"))
                {
                    // 자체조회 페이지
                    _flexMain.Select(_flexMain.Rows.Fixed, "SQ", true);
                    // Once the first data row (index Rows.Fixed) is selected by SQ, the main grid
                    // is disabled and its panel collapsed to width 0 and fixed. The user can then
                    // work only with the condition grid, which receives focus.
                    _flexMain.Enabled = false;
                    splitContainer1.SplitterDistance = 0;
                    splitContainer1.FixedPanel = FixedPanel.Panel1;
                    splitContainer1.IsSplitterFixed = true;
                    oneCondition.SetFocusEnabledFirstControl();
                }
            }
            catch (Exception ex)
            {
                IGlobal.IMFrame.ShowError(ex);
            }
        }


        /// <summary>
        /// Builds the three-column definition list. The third SetStart argument is one more than
        /// the number of header names (4 for three), the same relation InitGridH and InitGridD
        /// keep.
        /// </summary>
        private void InitGridMain()
        {

            this._flexMain.SetStart(1, 1, 4, 1, false);
            this._flexMain.SetColHeadName(new string[] { "No." , 
				Selneza.Asp.Pages.Common.LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1000, "제목"),
                Selneza.Asp.Pages.Common.LangUtil.GetLangString(IGlobal.GlobalConfig.CApplication.Language, "SYZ9000", 1001, "비고")});
            // TITLE_NM and QUERY_TX are flagged as multi-language; the title column's own name
            // also passes through CL below.
            this._flexMain.SetMultiLanguage(new string[] { "TITLE_NM", "QUERY_TX" });


            this._flexMain.SetColStyle(1, "SQ", 30, false, TextAlignEnum.RightCenter);
            this._flexMain.SetColStyle(2, this.CL("TITLE_NM"), 90, false, 30);
            this._flexMain.SetColStyle(3, "REMARK_DC", 90, false, 100);
            // SQ, part of the key here, is later read through _flexMain["SQ"] to build the
            // per-entry ids of _flexH and _flexD.
            this._flexMain.SetPKColumn(new string[] { "CO_CD", "MENU_HEAD", "SQ" });

            this._flexMain.SetEnd(EndStyle.Fill);
            // Leaving an edited row raises no insert or update here: the definition list is saved
            // in bulk (BulkInsertUpdateData). Removing a row still raises the delete.
            this._flexMain.IsRaiseDBHandlerEvent = false;
        }
        /// <summary>
        /// Lays out _flexH from the columns IsGROUPField marks. Unlike InitGridD it has no catch,
        /// so an exception here reaches the caller.
        /// </summary>
        private void InitGridH(bool bIsExistsData)
        {
            int iLength = 0;
            int iIndex = 0;
            int indexOf = 0;
            int pos = 0;
            if (bIsExistsData)
            {
                iLength = m_dtData.Columns.Count;
            }
            else
            {
                // Counts one column per comma found after position 0. "10,20,30," gives 3 and
                // "10,20,30" gives 2, while a string starting with a comma stops the loop at once
                // and gives 0.
                while ((pos = m_strLENGTHs.IndexOf(",", indexOf)) > 0)
                {
                    iLength += 1;
                    indexOf = pos + 1;
                }
            }

            // The first pass only counts group columns so the index array can be sized exactly.
            // Example: five columns with groups at 0 and 2 give iIndexes {0, 2} and iIndex 2.
            for (int i = 0; i < iLength; i++)
            {
                if (IsGROUPField(i))
                {
                    iIndex += 1;
                }
            }


            int[] iIndexes = new int[iIndex];
                        
            iIndex = 0;
            for (int i = 0; i < iLength; i++)
            {
                if (IsGROUPField(i))
                {
                    iIndexes.SetValue(i, iIndex);
                    iIndex++;
                }
            }
            
            
            // The id combines page code and the selected SQ, e.g. page P with SQ 3 gives
            // "_flexH_P_3", so each entry keeps its own saved layout.
            this._flexH.UniqueID = "_flexH_" + base.InfoPage.PageCode + "_" + this._flexMain["SQ"];
            this._flexH.SetStart(1, 1, iIndex + 2, 1, false);

            string[] arrHeadName = new string[iIndex + 1];

            // Column 1 is the "S" check column, so group field i is styled at grid column i + 2.
            arrHeadName[0] = "S";
            for (int i = 0; i < iIndex; i++)
            {
                arrHeadName[i+1] = GetFieldName(iIndexes[i]);
            }

            this._flexH.SetColHeadName(arrHeadName);
            this._flexH.SetColStyleCheck(1, "S");


            string[] tmp = new string[iIndex];
            for (int i = 0; i < iIndex; i++)
            {
                // A new Graphics is created on every pass and disposed once the width is measured.
                Graphics g = this.CreateGraphics();
                int iWidth = 0;
                
                // A length of -1 means width comes from the field name and the DataColumn; any
                // other length sizes the column to that many 'a' characters.
                int iMaxLength = GetFieldLength(iIndexes[i]);

                if (iMaxLength == -1)
                {
                    //ORA-01426: 수치 오버플로우 length가 음수인경우도 있음.
                    Size size1 = g.MeasureString(GetFieldName(iIndexes[i]), this.Font).ToSize();
                    // DataColumn.MaxLength is -1 when unset, so negatives are clamped to 0 and
                    // only the name width then counts. Example: name 60 px and data 40 px give 68;
                    // name 40 px and data 60 px give 60.
                    Size size2 = g.MeasureString("".PadRight(m_dtData.Columns[iIndexes[i]].MaxLength < 0 ? 0 : m_dtData.Columns[iIndexes[i]].MaxLength, 'a'), this.Font).ToSize();

                    if (size1.Width > size2.Width)
                    {
                        iWidth = size1.Width + 8;   // 8 : 그리드(FlexGrid)의 내부 space
                    }
                    else
                    {
                        iWidth = size2.Width;
                    }
                }
                else
                {
                    Size size1 = g.MeasureString("".PadRight(iMaxLength, 'a'), this.Font).ToSize();

                    iWidth = size1.Width;
                    
                }
                g.Dispose();
                
                // Formatting is chosen by the column's CLR type name; every call passes the
                // ZERO2NULL flag negated.
                if (bIsExistsData)
                {
                    switch (m_dtData.Columns[iIndexes[i]].DataType.FullName)
                    {
                        case "System.Int32":
                            // Int32 columns get a thousands-grouped integer format and are not
                            // added to the subtotal list.
                            this._flexH.SetColStyle(i + 2, m_dtData.Columns[iIndexes[i]].ToString(),
                                iWidth > 0 ? iWidth : 0, false, "##,##0", 17, !IsZERO2NULLField(iIndexes[i]), TextAlignEnum.RightCenter);
                            break;
                        case "System.Decimal":
                            {
                                // With no CTR_NB code a Decimal shows up to six decimals;
                                // otherwise its format is looked up with "L" and that code.
                                if (GetCtr_nb_XX(iIndexes[i]).Equals(""))
                                {
                                    this._flexH.SetColStyle(i + 2, m_dtData.Columns[iIndexes[i]].ToString(),
                                                        iWidth > 0 ? iWidth : 0, false, "##,##0.######", 17, !IsZERO2NULLField(iIndexes[i]), TextAlignEnum.RightCenter);
                                }
                                else
                                {

                                    this._flexH.SetColStyle(i + 2, m_dtData.Columns[iIndexes[i]].ToString(), iWidth > 0 ? iWidth : 0, false,
                                        IGlobal.InfoConfig.SFormat.GetSysCode("L", GetCtr_nb_XX(iIndexes[i])), 17, !IsZERO2NULLField(iIndexes[i]), TextAlignEnum.RightCenter);
                                }
                                // Only Decimal columns are named in tmp; every other slot stays
                                // null.
                                tmp[i] = m_dtData.Columns[iIndexes[i]].ToString();
                            }
                            break;
                        case "System.DateTime":
                            {
                                this._flexH.SetColStyle(i + 2, m_dtData.Columns[iIndexes[i]].ToString(), iWidth > 0 ? iWidth : 0, false);
                            }
                            break;
                        default:
                            // Non-numeric, non-DateTime columns flagged as date-masked get the
                            // year-month-day format.
                            if (IsDATEMASKField(iIndexes[i]))
                            {
                                this._flexH.SetColStyle(i + 2, m_dtData.Columns[iIndexes[i]].ToString(), iWidth > 0 ? iWidth : 0, false, IGlobal.InfoConfig.SFormat.YearMonthDay);
                            }
                            else
                            {
                                this._flexH.SetColStyle(i + 2, m_dtData.Columns[iIndexes[i]].ToString(), iWidth > 0 ? iWidth : 0, false);
                            }
                            break;
                    }
                }
                else
                {
                    // Without data only widths are set; column names are left empty.
                    this._flexH.SetColStyle(i + 2, "", iWidth > 0 ? iWidth : 0, false);
                }

            }

            // tmp is passed with nulls in place of every non-Decimal column, so only Decimal
            // columns are offered for subtotals.
            this._flexH.SetSNT_Display_SubTotalList(tmp);
            this._flexH.SetSNT_Default_DisplaySubTotalCol(tmp);
            this._flexH.SetEnd(EndStyle.NoFill);
            this._flexH.EnabledSortNSubTotal = true;
        }

        /// <summary>
        /// Lays out _flexD from the non-group columns. When bIsExistsHead is true the "S" check
        /// column is left out and auto print is turned off.
        /// </summary>
        private void InitGridD(bool bIsExistsData, bool bIsExistsHead)
        {
            try
            {
                int iLength = 0;
                int iIndex = 0;
                int indexOf = 0;
                int pos = 0;
                if (bIsExistsData)
                {
                    iLength = m_dtData.Columns.Count;
                }
                else
                {
                    while ((pos = m_strLENGTHs.IndexOf(",", indexOf)) > 0)
                    {
                        iLength += 1;
                        indexOf = pos + 1;
                    }
                }

                // Selects the complement of InitGridH: with five columns and groups at 0 and 2,
                // iIndexes becomes {1, 3, 4}.
                for (int i = 0; i < iLength; i++)
                {
                    if (!IsGROUPField(i))
                    {
                        iIndex += 1;
                    }
                }


                int[] iIndexes = new int[iIndex];

                iIndex = 0;
                for (int i = 0; i < iLength; i++)
                {
                    if (!IsGROUPField(i))
                    {
                        iIndexes.SetValue(i, iIndex);
                        iIndex++;
                    }
                }

                // User styles are enabled only when real columns from m_dtData are being laid out.
                if (bIsExistsData)
                {
                    this._flexD.EnabledUserStyle = true;
                }
                else
                {
                    this._flexD.EnabledUserStyle = false;
                }

                _flexD.UniqueID = "_flexD_" + base.InfoPage.PageCode + "_" + this._flexMain["SQ"];

                // The old data source is detached before SetStart rebuilds the columns.
                this._flexD.DataSource = null;
                // With a head the first field lands in column 1, giving 3 + 1 = 4 for the example;
                // without one the "S" column takes column 1, fields start at 2, and the count is 3
                // + 2 = 5.
                this._flexD.SetStart(1, 1, iIndex + (bIsExistsHead ? 1 : 2), 1, false);

                string[] arrHeadName = new string[iIndex + (bIsExistsHead ? 0 : 1)];

                if (!bIsExistsHead) arrHeadName[0] = "S";
                for (int i = 0; i < iIndex; i++)            
                {
                    arrHeadName[i + (bIsExistsHead ? 0 : 1)] = GetFieldName(iIndexes[i]);
                }

                this._flexD.SetColHeadName(arrHeadName);
                // Footer row 0 carries Sum totals, added below only for Int32 and Decimal columns
                // that IsSUMField accepts.
                this._flexD.SetFooterBaseRowIndex(0);
                if (!bIsExistsHead)
                {
                    this._flexD.SetColStyleCheck(1, "S");
                }


                string[] tmp = new string[iIndex];
                for (int i = 0; i < iIndex; i++)
                {
                    Graphics g = this.CreateGraphics();
                    int iWidth = 0;

                    int iMaxLength = GetFieldLength(iIndexes[i]);

                    if (iMaxLength == -1)
                    {
                        //ORA-01426: 수치 오버플로우 length가 음수인경우도 있음.
                        Size size1 = g.MeasureString(GetFieldName(iIndexes[i]), this.Font).ToSize();
                        Size size2 = g.MeasureString("".PadRight(m_dtData.Columns[iIndexes[i]].MaxLength < 0 ? 0 : m_dtData.Columns[iIndexes[i]].MaxLength, 'a'), this.Font).ToSize();

                        if (size1.Width > size2.Width)
                        {
                            iWidth = size1.Width + 8;   // 8 : 그리드(FlexGrid)의 내부 space
                        }
                        else
                        {
                            iWidth = size2.Width;
                        }
                    }
                    else
                    {
                        Size size1 = g.MeasureString("".PadRight(iMaxLength, 'a'), this.Font).ToSize();

                        iWidth = size1.Width;

                    }
                    g.Dispose();

                    if (bIsExistsData)
                    {
                        switch (m_dtData.Columns[iIndexes[i]].DataType.FullName)
                        {
                            case "System.Int32":
                                this._flexD.SetColStyle(i + (bIsExistsHead ? 1 : 2), m_dtData.Columns[iIndexes[i]].ToString(),
                                    iWidth > 0 ? iWidth : 0, false, "##,##0", 17, !IsZERO2NULLField(iIndexes[i]), TextAlignEnum.RightCenter);

                                // Int32 sum columns get a footer total even though they are not
                                // added to the subtotal list.
                                if (IsSUMField(iIndexes[i]))
                                {
                                    this._flexD.SetFooter(0, m_dtData.Columns[iIndexes[i]].ToString(), MergeSort.CalcuEnums.Sum, HorizontalAlignment.Right);
                                }

                                break;
                            case "System.Decimal":
                                {
                                    if (GetCtr_nb_XX(iIndexes[i]).Equals(""))
                                    {
                                        this._flexD.SetColStyle(i + (bIsExistsHead ? 1 : 2), m_dtData.Columns[iIndexes[i]].ToString(),
                                                            iWidth > 0 ? iWidth : 0, false, "##,##0.######", 17, !IsZERO2NULLField(iIndexes[i]), TextAlignEnum.RightCenter);
                                    }
                                    else
                                    {

                                        this._flexD.SetColStyle(i + (bIsExistsHead ? 1 : 2), m_dtData.Columns[iIndexes[i]].ToString(), iWidth > 0 ? iWidth : 0, false,
                                            IGlobal.InfoConfig.SFormat.GetSysCode("L", GetCtr_nb_XX(iIndexes[i])), 17, !IsZERO2NULLField(iIndexes[i]), TextAlignEnum.RightCenter);
                                    }
                                    if (IsSUMField(iIndexes[i]))
                                    {
                                        this._flexD.SetFooter(0, m_dtData.Columns[iIndexes[i]].ToString(), MergeSort.CalcuEnums.Sum, HorizontalAlignment.Right);
                                    }
                                    tmp[i] = m_dtData.Columns[iIndexes[i]].ToString();
                                }
                                break;
                            case "System.DateTime":
                                {
                                    this._flexD.SetColStyle(i + (bIsExistsHead ? 1 : 2), m_dtData.Columns[iIndexes[i]].ToString(), iWidth > 0 ? iWidth : 0, false);
                                }
                                break;
                            default:
                                if (IsDATEMASKField(iIndexes[i]))
                                {
                                    this._flexD.SetColStyle(i + (bIsExistsHead ? 1 : 2), m_dtData.Columns[iIndexes[i]].ToString(), iWidth > 0 ? iWidth : 0, false, IGlobal.InfoConfig.SFormat.YearMonthDay);
                                }
                                else
                                {
                                    this._flexD.SetColStyle(i + (bIsExistsHead ? 1 : 2), m_dtData.Columns[iIndexes[i]].ToString(), iWidth > 0 ? iWidth : 0, false);
                                }
                                break;
                        }
                    }
                    else
                    {
                        this._flexD.SetColStyle(i + (bIsExistsHead ? 1 : 2), "", iWidth > 0 ? iWidth : 0, false);
                    }

                }

                this._flexD.SetSNT_Display_SubTotalList(tmp);
                this._flexD.SetSNT_Default_DisplaySubTotalCol(tmp);
                this._flexD.SetEnd(EndStyle.NoFill);
                this._flexD.EnabledSortNSubTotal = true;
                // Auto print is enabled only for the standalone detail layout, i.e. when no head
                // grid exists.
                if (bIsExistsHead)
                {
                    this._flexD.EnabledAutoPrint = false;
                }
                else
                {
                    this._flexD.EnabledAutoPrint = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception while building the detail layout is shown here instead of reaching
                // the caller, so the grid may be left partly configured.
                IGlobal.IMFrame.ShowError(ex);
            }
        }

    }
}
