/*
 * Drives a report page through its user-facing jobs and checks what it shows and stores. Each test
 * first clears a menu code and seeds a scratch table. It then registers one or more query
 * definitions for that code and runs the page inside a frame. The callback picks a definition from
 * the list, fills conditions, presses toolbar buttons or keys, and asserts on the grids, the
 * conditions, the database and the messages. The definitions are settings strings: a query between
 * :SQL_BEGIN and :SQL_END, followed by bracketed items such as [TITLE], [GROUP], [SUM] and
 * numbered condition fields.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Selneza.Asp.Windows.BpControls;
using Selneza.Asp.Windows.Charts.ChartFX2;
using Selneza.Asp.Windows.OneControls.FlexGrids;
using Selneza.Asp.Windows.OneControls.OneGrids;
using Selneza.Asp.Windows.Base;
using Selneza.Asp.Windows.Forms;
using Xunit;

namespace SelnezaTests
{
    /// <summary>The page's jobs J2-J8 and J17 as a user works them, and the rules they rest on.</summary>
    public class PageTests
    {
        // Report data of this test class: company, GISU, FDate, group, name, quantity, amount, date, phone.
        static void Data()
        {
            // Dropping and recreating the table gives every test the same seven rows. Without
            // this, rows left by earlier procedures would change the counts and sums the tests
            // assert.
            FrameRun.Sql("DROP TABLE IF EXISTS SYZ9B_T");
            FrameRun.Sql("CREATE TABLE SYZ9B_T (CO VARCHAR(10), GI INT, FD VARCHAR(8), GRP VARCHAR(20), NM VARCHAR(50), QTY INT, AMT DECIMAL(18,2), DT VARCHAR(8), TEL VARCHAR(40))");
            // The rows vary on purpose. Some names and groups contain a doubled quote, one row has
            // another GI and one has another company, and there are a null amount, a null group
            // and negative or zero quantities. The filters and formatting of each test rely on
            // these differences.
            FrameRun.Sql("INSERT INTO SYZ9B_T VALUES " +
                "('1000',10,'20240101','G1','김''철',0,1234.5,'20240315','!@010-1111@!')," +
                "('1000',10,'20240101','G1','이영',3,100,'20240316','010-2222')," +
                "('1000',9,'20240101','G1','박',5,1,'20240317','x')," +
                "('2000',10,'20240101','G1','최',5,1,'20240317','x')," +
                "('1000',10,'20240101','O''K','강',-1,NULL,'20240319','t')," +
                "('1000',10,'20240101',NULL,'조',-1,2.5,'20240320','t')," +
                "('1000',10,'20240101','G1','x''y',1,1,'20240321','t')");
        }

        static FlexGrid Grid(FrameRun run, string name) { return run.Find<FlexGrid>(name); }

        /// <summary>Selects the n-th definition of the list as a click does (focus, then the row).</summary>
        static void Pick(FrameRun run, int n)
        {
            // The list grid holds one row per registered definition, in the order they were added.
            // Row n therefore lies n rows below the fixed header rows.
            FlexGrid list = Grid(run, "_flexMain");
            // Focus comes first because the click path sets focus before selecting. The selection
            // then runs through the same handlers as a user's click.
            list.Focus();
            list.Select(list.Rows.Fixed + n, "TITLE_NM");
            // Pumping messages lets the selection-changed handlers build the conditions and the
            // result layout before the caller asserts.
            Application.DoEvents();
        }

        /// <summary>The condition control with the given title.</summary>
        static bool ToolEnabled(FrameRun run, string name) { return run.Find<ToolStrip>("toolBar").Items[name].Enabled; }

        /// <summary>A key pressed in focus, along the window's key path: the page's command keys
        /// (PageBase.ProcessCmdKey -> OnUIKeyDown), then the control's dialog keys. Mono's SendKeys
        /// needs a window manager's active window, which Xvfb lacks, so the path is called here.</summary>
        static void Key(FrameRun run, Control focus, Keys key)
        {
            // Focus is set first because the page's command keys act on whichever control holds
            // focus, for example the last condition or a grid.
            focus.Focus();
            Application.DoEvents();
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            // RaiseUIKeyDown returns true when the page consumed the key as a command. Only when
            // it returns false does the key fall through to the control's ProcessDialogKey, which
            // mirrors the normal order in which a form handles keys.
            if (!(bool)typeof(PageBase).GetMethod("RaiseUIKeyDown", flags).Invoke(run.Page, new object[] { key }))
                typeof(Control).GetMethod("ProcessDialogKey", flags).Invoke(focus, new object[] { key });
            // Handlers may post work such as a search or a focus change. This second pump lets
            // that work finish before the asserts.
            Application.DoEvents();
        }

        [Fact]
        public void J2_PickDefinition_BuildsConditionsOfEveryKindFromTheSetting()
        {
            // The second definition has a [PROCEDURE] item, so it enables the batch button. The
            // first has none, which lets the test see the button switch on and off between picks.
            FrameRun.Clear("SYZ9B02");
            Data();
            FrameRun.AddDefinition("SYZ9B02", "조건", ":SQL_BEGIN SELECT NM, QTY FROM SYZ9B_T WHERE NM = :[01] :SQL_END\r\n" +
                "[TITLE]:이름,수량;[REMARK]:월별 현황;\r\n[01]:@T이름@H(STRING);[02]:@T수량@H(NUMERIC);[03]:@T시작@H(DT_S);[04]:@T오늘@H(DT_T);" +
                "[05]:@T끝@H(DT_E);[06]:@H(YEAR);[07]:@H(MONTH);[08]:@H(VAT_FG);[09]:@H(DIV_CD);[10]:@H(DEPT_CD);[11]:@H(EMP_CD);" +
                "[12]:@H(CTRL_CD_01);[13]:@H(VACTD_CD_01);[14]:@H(MGM_CD_09);");
            FrameRun.AddDefinition("SYZ9B02", "일괄", ":SQL_BEGIN SELECT NM FROM SYZ9B_T WHERE 1 = 1 :SQL_END [PROCEDURE]:UPDATE SYZ9B_T SET QTY = QTY;");
            FrameRun.Run("SYZ9B02", "S", run =>
            {
                Pick(run, 0);
                // Fourteen fields at three per row need five rows, because 14 / 3 rounds up to 5.
                Assert.Equal(5, run.Find<OneGrid>("oneCondition").ItemCollection.Count);   // 14 fields, three to a row
                // The first pick after the page opened shows the fields it built before the new empty row.
                TextBox name = run.Condition<L_Text>("이름").AControl;
                // A pixel three points in from the right edge, at mid height, must match the text
                // box's own back colour. Leftover drawing there would show up as a different
                // colour.
                Assert.Equal(name.BackColor.ToArgb(), FrameRun.OnScreen(name).GetPixel(name.Width - 3, name.Height / 2).ToArgb());
                // Looking up the condition by its title and type is itself the check: it asserts
                // that the NUMERIC field became a currency box.
                run.Condition<L_CurrencyText>("수량");
                DateTime today = DateTime.Today;
                Assert.Equal(today.ToString("yyyyMM01"), run.Condition<L_Date>("시작").AControl.Text);
                Assert.Equal(today.ToString("yyyyMMdd"), run.Condition<L_Date>("오늘").AControl.Text);
                // The end date is the last day of the current month. The test computes it as the
                // first of the month, plus one month, minus one day.
                Assert.Equal(new DateTime(today.Year, today.Month, 1).AddMonths(1).AddDays(-1).ToString("yyyyMMdd"), run.Condition<L_Date>("끝").AControl.Text);
                Assert.Equal(today.ToString("yyyy"), run.Condition<L_Mask>("해당년도").AControl.Text);
                Assert.Equal(today.ToString("MM"), run.Condition<L_Mask>("해당월").AControl.Text);
                L_Combo vat = run.Condition<L_Combo>("과세구분");
                Assert.Equal(3, vat.AControl.Items.Count);   // "all" + SYS_CODE VAT_FG
                // Setting the value by code should move the combo's visible text to the matching
                // entry.
                vat.SelectedValue = "2";
                Assert.Equal("면세", vat.AControl.Text);
                L_Text_Button_Text div = run.Condition<L_Text_Button_Text>("사업장"), dept = run.Condition<L_Text_Button_Text>("부서"), emp = run.Condition<L_Text_Button_Text>("사원");
                Assert.Equal("1000 본사 D100 관리부 USER01 홍길동", string.Join(" ", div.AControl.Text, div.CControl.Text, dept.AControl.Text, dept.CControl.Text, emp.AControl.Text, emp.CControl.Text));
                // Under grant 1, all three organisation lookups stay editable.
                Assert.True(div.Enabled && dept.Enabled && emp.Enabled);   // grant 1
                run.Condition<L_Text_Button_Text>("지역구분");
                run.Condition<L_Text_Button_Text>("부가세신고구분");
                run.Condition<L_Text_Button_Text>("????");
                // The [REMARK] item of the definition becomes the frame's status text.
                Assert.Equal("월별 현황", IGlobal.IMFrame.StatusText);
                FlexGrid d = Grid(run, "_flexD");
                Assert.True(d.Visible);
                // Picking only lays out the result grid. It shows no rows until a search runs.
                Assert.Equal(0, d.RowCount);
                // Columns 0 and 1 are the grid's own columns, so the first query column NM lands
                // at index 2. Its caption comes from [TITLE], which puts the QTY title at column
                // 3.
                Assert.Equal("NM", d.Cols[2].Name);
                Assert.Equal("수량", d.GetCellText(0, 3));
                Assert.False(ToolEnabled(run, "buttonEXEC_PROCEDURE"));

                Pick(run, 1);
                Assert.True(ToolEnabled(run, "buttonEXEC_PROCEDURE"));

                // Changing the grant takes effect only on the next pick, which is why the first
                // definition is picked again.
                IGlobal.CurrentPage.Grant = "3";   // biz area and department locked, employee free
                Pick(run, 0);
                Assert.False(run.Condition<L_Text_Button_Text>("사업장").Enabled);
                Assert.False(run.Condition<L_Text_Button_Text>("부서").Enabled);
                Assert.True(run.Condition<L_Text_Button_Text>("사원").Enabled);
            });
        }

        [Fact]
        public void J3_Search_ShowsRowsWithTheSettingsAndSaysWhenThereIsNoQuery()
        {
            FrameRun.Clear("SYZ9B03");
            Data();
            // :[00], :[GI] and :[99] are values the page supplies, while :[01] and @[02] come from
            // the user's conditions. [SUM] adds footers for columns 1 and 2, [LENGTH] sets widths
            // in characters, and [CTR_NB_05] and [DATEMASK] choose the number and date formats.
            // [ZERO2NULL] blanks zeros in column 1. The PROCEDURE_PRE item inserts an extra row,
            // but only when the minimum is zero.
            FrameRun.AddDefinition("SYZ9B03", "목록", ":SQL_BEGIN SELECT NM, QTY, AMT, DT, TEL FROM SYZ9B_T WHERE CO = :[00] AND GI = :[GI] AND FD = :[99] " +
                "AND NM <> :[01] AND QTY >= @[02] ORDER BY DT :SQL_END\r\n[SUM]:1,2;[TITLE]:이름,수량,금액,일자,전화;[LENGTH]:10,5,8,8,12;[CTR_NB_05]:2;[DATEMASK]:3;[ZERO2NULL]:1;\r\n" +
                "[01]:@T제외@H(STRING);[02]:@T최소@H(NUMERIC);\r\n" +
                "[PROCEDURE_PRE]:INSERT INTO SYZ9B_T SELECT :[00], :[GI], :[99], 'G2', CONCAT('P', :[01]), @[02] + 7, 7, '20240322', 'pre' FROM DUAL WHERE @[02] = 0;");
            FrameRun.AddDefinition("SYZ9B03", "쿼리없음", "SELECT 1");
            FrameRun.Run("SYZ9B03", "S", run =>
            {
                Pick(run, 0);
                // The excluded name contains a quote, so the condition value has to be quoted
                // correctly. This also hides the seeded row with that name.
                run.Condition<L_Text>("제외").AControl.Text = "x'y";
                run.Condition<L_CurrencyText>("최소").AControl.Text = "0";
                // With minimum 0, two seeded rows pass: the quantity-0 row and the quantity-3 row.
                // The negative rows, the excluded name, the GI 9 row and the other company are
                // filtered out. Together with the row that PROCEDURE_PRE inserted first, this
                // gives three rows.
                run.Toolbar("btnSearch");
                FlexGrid d = Grid(run, "_flexD");
                Assert.Equal(3, d.RowCount);
                Assert.Equal("이름 수량 금액 일자 전화", string.Join(" ", Enumerable.Range(2, 5).Select(c => d.GetCellText(0, c))));
                using (Graphics g = run.Page.CreateGraphics())
                    Assert.Equal(g.MeasureString("aaaaaaaaaa", run.Page.Font).ToSize().Width, d.Cols[2].Width);
                int r = d.Rows.Fixed;
                // In the first row, the zero quantity shows as blank because of ZERO2NULL. The
                // amount has two decimals and group separators, the date is masked with slashes,
                // and the markers around the phone value are removed.
                Assert.Equal("김'철||1,234.50|2024/03/15|010-1111", string.Join("|", Enumerable.Range(2, 5).Select(c => d.GetCellText(r, c))));
                Assert.Equal("3", d.GetCellText(r + 1, 3));
                Assert.Equal("Px'y", d[r + 2, "NM"]);   // PROCEDURE_PRE ran first with the conditions
                // The quantity footer is 0 + 3 + 7 = 10. The amount footer is 1234.5 + 100 + 7 =
                // 1341.5. Column 5 (the date) has no [SUM], so its footer stays empty.
                Assert.Equal("10", d.GetFooterText(0, 3));
                Assert.Equal("1,341.50", d.GetFooterText(0, 4));
                Assert.Equal("", d.GetFooterText(0, 5));

                Pick(run, 1);
                string said = null;
                // The expectation is registered before the click because the message box opens
                // during the search. The callback captures its text.
                run.ExpectMessage(DialogResult.OK, t => said = t);
                run.Toolbar("btnSearch");
                Assert.Contains("쿼리가 존재하지 않습니다.", said);
            });
        }

        [Fact]
        public void J4_SearchWithGroup_HeaderListsGroupsAndPickingOneShowsItsRows()
        {
            FrameRun.Clear("SYZ9B04");
            Data();
            // [GROUP]:0,2 moves GRP and AMT (query columns 0 and 2) into the header grid, leaving
            // NM in the detail grid. Selecting a header row filters the detail rows to that pair
            // of values.
            FrameRun.AddDefinition("SYZ9B04", "그룹", ":SQL_BEGIN SELECT GRP, NM, AMT FROM SYZ9B_T WHERE CO = :[00] AND GI = :[GI] ORDER BY DT :SQL_END [GROUP]:0,2;");
            FrameRun.Run("SYZ9B04", "S", run =>
            {
                Pick(run, 0);
                run.Toolbar("btnSearch");
                FlexGrid h = Grid(run, "_flexH"), d = Grid(run, "_flexD");
                // Company 1000 with GI 10 matches five rows, and each has a different (group,
                // amount) pair. The header therefore has five rows, in date order.
                Assert.Equal(5, h.RowCount);   // (G1,1234.5) (G1,100) (O'K,null) (null,2.5) (G1,1)
                Assert.Equal("GRP AMT", h.Cols[2].Name + " " + h.Cols[3].Name);
                Assert.Equal("NM", d.Cols[1].Name);
                Func<int, string> pick = row =>
                {
                    // Selecting the row in code, with the trailing true, triggers the detail
                    // refresh that a click would.
                    h.Select(h.Rows.Fixed + row, "GRP", true);
                    Application.DoEvents();
                    return string.Join(",", Enumerable.Range(d.Rows.Fixed, d.RowCount).Select(x => d[x, "NM"]));
                };
                // Row 2 has a group containing a quote and a null amount. Both must match
                // correctly in the detail filter for its single row to come back.
                Assert.Equal("강", pick(2));   // a quote in the text, a null number
                Assert.Equal("조", pick(3));   // a null text, a number with decimals
                Assert.Equal("이영", pick(1));
            });
        }

        /// <summary>
        /// Four literal rows feed both the crosstab and the chart tests. Item A has two month-01
        /// rows, with quantities 1 and 2, and one month-02 row. Item B has one month-02 row. The
        /// WHERE on :[00] keeps all four rows.
        /// </summary>
        const string Pivot = ":SQL_BEGIN SELECT ITEM, MON, QTY, NOTE FROM (SELECT 'A' AS ITEM, '01' AS MON, CAST(1 AS DECIMAL(9,2)) AS QTY, 'a' AS NOTE " +
            "UNION ALL SELECT 'A', '01', 2, 'c' UNION ALL SELECT 'A', '02', 5, 'b' UNION ALL SELECT 'B', '02', 7, 'd') X WHERE ITEM <> :[00] :SQL_END [TITLE]:품목,월,수량,메모;[SUM]:2;";

        [Fact]
        public void J5_SearchWithCrossTab_SeriesBecomeColumnGroupsWithSummedValues()
        {
            FrameRun.Clear("SYZ9B05");
            // [CROSSTABSERIES]:1 turns the distinct MON values into column groups.
            // [CROSSTABVALUES]:2,3 places QTY and NOTE under each group.
            FrameRun.AddDefinition("SYZ9B05", "교차", Pivot + "[CROSSTABSERIES]:1;[CROSSTABVALUES]:2,3;");
            FrameRun.Run("SYZ9B05", "S", run =>
            {
                Pick(run, 0);
                run.Toolbar("btnSearch");
                FlexGrid d = Grid(run, "_flexD");
                // The crosstab needs two fixed rows: the series value above and the value title
                // below it.
                Assert.Equal(2, d.Rows.Fixed);
                Assert.Equal("품목 01 01 02 02", string.Join(" ", Enumerable.Range(2, 5).Select(c => d.GetCellText(0, c))));
                Assert.Equal("품목 수량 메모 수량 메모", string.Join(" ", Enumerable.Range(2, 5).Select(c => d.GetCellText(1, c))));
                Assert.Equal(2, d.RowCount);
                int r = d.Rows.Fixed;
                // For item A, month 01 sums to 1 + 2 = 3 and month 02 shows 5. Item B has no
                // month-01 data, so those two cells are blank.
                Assert.Equal("A 3 c 5 b", string.Join(" ", Enumerable.Range(2, 5).Select(c => d.GetCellText(r, c))));
                Assert.Equal("B   7 d", string.Join(" ", Enumerable.Range(2, 5).Select(c => d.GetCellText(r + 1, c))));
                // The footer of column 5, the month-02 quantity, is 5 + 7 = 12.
                Assert.Equal("12", d.GetFooterText(0, 5));
            });
        }

        [Fact]
        public void J6_SearchWithChart_ChartShowsTheValuesSummedPerXPoint()
        {
            FrameRun.Clear("SYZ9B06");
            // [CHARTXPOINT]:1 uses MON as the x points. [CHARTVALUES]:2 charts QTY, summed per
            // point.
            FrameRun.AddDefinition("SYZ9B06", "차트", Pivot + "[CHARTXPOINT]:1;[CHARTVALUES]:2;");
            FrameRun.Run("SYZ9B06", "S", run =>
            {
                Pick(run, 0);
                run.Toolbar("btnSearch");
                ChartF chart = run.Find<ChartF>("chartF1");
                Assert.True(chart.Visible);
                Assert.Equal(new[] { "수량" }, chart.SeriesLabels);
                Assert.Equal(new[] { "01", "02" }, chart.PointLabels);
                // Month 01 sums to 1 + 2 = 3, and month 02 to 5 + 7 = 12. The grid below still
                // lists all four source rows without summing them.
                Assert.Equal(3m, chart.GetValue(0, 0));
                Assert.Equal(12m, chart.GetValue(0, 1));
                Assert.Equal(4, Grid(run, "_flexD").RowCount);
            });
        }

        [Fact]
        public void J7_SearchWithUnsavedListChanges_AsksAndYesSavesNoJustSearches()
        {
            FrameRun.Clear("SYZ9B07");
            // The sequence number returned here is used later to find this definition's stored
            // row.
            int sq = FrameRun.AddDefinition("SYZ9B07", "저장", ":SQL_BEGIN SELECT 1 AS A FROM DUAL WHERE 1 = 1 :SQL_END");
            FrameRun.Run("SYZ9B07", "S", run =>
            {
                FlexGrid list = Grid(run, "_flexMain"), d = Grid(run, "_flexD");
                Pick(run, 0);
                string asked = null;
                // Editing the remark cell of the list marks it as changed but unsaved. This is
                // what makes the search ask first.
                list[list.Row, "REMARK_DC"] = "안 저장";
                run.ExpectMessage(DialogResult.No, t => asked = t);
                run.Toolbar("btnSearch");
                Assert.Contains("저장되지 않은 항목이 있습니다.", asked);
                // After No, the search still runs and returns its single row. The stored remark
                // stays null because nothing was saved.
                Assert.Equal(1, d.RowCount);
                Assert.Equal(DBNull.Value, FrameRun.Sql("SELECT REMARK_DC FROM SYZ9000 WHERE MENU_CD = 'SYZ9B07'").Rows[0][0]);

                list[list.Row, "REMARK_DC"] = "저장";
                run.ExpectMessage(DialogResult.Yes);
                run.Toolbar("btnSearch");
                // Pending of zero confirms that the expected dialog was actually shown and
                // answered.
                Assert.Equal(0, run.Pending);
                Assert.Equal("저장", FrameRun.Sql("SELECT REMARK_DC FROM SYZ9000 WHERE MENU_CD = 'SYZ9B07' AND SQ = @p0", sq).Rows[0][0]);
                // After saving with Yes, the list grid's check state returns to standby, meaning
                // no unsaved edits remain.
                Assert.Equal(CHECK_STATE.STANDBY, list.GetCheckState());
                Assert.Equal(1, d.RowCount);
            });
        }

        [Fact]
        public void J8_BatchJob_ButtonAndF11_RunTheProcedureWithTheConditionsThenSearch()
        {
            FrameRun.Clear("SYZ9B08");
            Data();
            // The procedure adds the [02] condition to QTY for the named row of the page's
            // company. The list query then shows the result.
            FrameRun.AddDefinition("SYZ9B08", "일괄", ":SQL_BEGIN SELECT NM, QTY FROM SYZ9B_T WHERE CO = :[00] AND NM = :[01] :SQL_END " +
                "[01]:@T이름@H(STRING);[02]:@T더함@H(NUMERIC);[PROCEDURE]:UPDATE SYZ9B_T SET QTY = QTY + @[02] WHERE CO = :[00] AND NM = :[01];");
            FrameRun.Run("SYZ9B08", "S", run =>
            {
                Pick(run, 0);
                run.Condition<L_Text>("이름").AControl.Text = "이영";
                run.Condition<L_CurrencyText>("더함").AControl.Text = "2";
                FlexGrid d = Grid(run, "_flexD");
                run.Toolbar("buttonEXEC_PROCEDURE");
                // The seeded quantity 3 plus 2 gives 5. The batch button runs the procedure first
                // and then searches, so the grid already shows the new value.
                Assert.Equal(5, d[d.Rows.Fixed, "QTY"]);
                // F11 reaches the page as a command key and runs the same procedure again: 5 + 2 =
                // 7, in both the table and the refreshed grid.
                Key(run, run.Condition<L_Text>("이름").AControl, Keys.F11);
                Assert.Equal(7, FrameRun.Sql("SELECT QTY FROM SYZ9B_T WHERE NM = '이영'").Rows[0][0]);
                Assert.Equal(7, d[d.Rows.Fixed, "QTY"]);
            });
        }

        [Fact]
        public void J17_Keys_TabMovesBetweenGrids_ShiftTabOnLastConditionSearches_CloseStepsBack()
        {
            FrameRun.Clear("SYZ9B17");
            Data();
            FrameRun.AddDefinition("SYZ9B17", "키", ":SQL_BEGIN SELECT GRP, NM FROM SYZ9B_T WHERE CO = :[00] AND NM <> :[01] :SQL_END [GROUP]:0;[01]:@T제외@H(STRING);[02]:@T최소@H(NUMERIC);");
            FrameRun.Run("SYZ9B17", "S", run =>
            {
                FlexGrid h = Grid(run, "_flexH"), d = Grid(run, "_flexD");
                OneGrid one = run.Find<OneGrid>("oneCondition");
                Pick(run, 0);
                // Shift+Tab on the last condition field starts a search instead of moving
                // backwards.
                Key(run, run.Condition<L_CurrencyText>("최소").AControl, Keys.Shift | Keys.Tab);   // the last condition: searches
                Assert.Equal(3, h.RowCount);
                Key(run, h, Keys.Tab);
                Assert.True(d.ContainsFocus, "Tab: header -> detail");
                Key(run, d, Keys.Shift | Keys.Tab);
                Assert.True(h.ContainsFocus, "Shift+Tab: detail -> header");
                FlexGrid off = new FlexGrid { Enabled = false };   // no grid to go to: a hidden OneGrid counts as disabled
                // With both grids disabled and the condition grid hidden, no target remains, so
                // the move helper returns null.
                Assert.Null(Selneza.Asp.Pages.Sys.SYZ9000.TabMoveGridMove(new Selneza.Asp.Windows.Base.Events.UIKeyEventArgs(Keys.Tab), off, off, new OneGrid { Visible = false }));

                // Each Close steps back one level: first from the results to the conditions, then
                // to the list, and only then to the page itself.
                run.Toolbar("btnClose");
                Assert.True(one.ContainsFocus, "Close from the results goes to the conditions");
                run.Toolbar("btnClose");
                Assert.True(Grid(run, "_flexMain").ContainsFocus, "then to the list");
                bool closing = false;
                // The handler cancels the closing, so the run can still close the frame itself
                // afterwards. The flag records that a close was attempted.
                FormClosingEventHandler keep = (s, e) => { closing = true; e.Cancel = true; };   // the run closes the frame itself
                run.Frame.FormClosing += keep;
                run.Toolbar("btnClose");
                run.Frame.FormClosing -= keep;
                Assert.True(closing, "then the page closes");
            });
        }

        [Fact]
        public void Rules_SettingsParser_MalformedSettingAndTheHundredthItemAreRefused()
        {
            FrameRun.Clear("SYZ9B20");
            // Items [00] to [98] make 99 condition fields, formatted with two digits, which is the
            // most the parser accepts.
            string items99 = string.Concat(Enumerable.Range(0, 99).Select(i => string.Format("[{0:00}]:@T{0}@H(STRING);", i)));
            FrameRun.AddDefinition("SYZ9B20", "정상", ":SQL_BEGIN SELECT 1 AS A FROM DUAL WHERE 1 = 1 :SQL_END [01]:@T하나@H(STRING);");
            // This definition's [TITLE] item has no terminating semicolon, so the parser refuses
            // it.
            FrameRun.AddDefinition("SYZ9B20", "세미콜론없음", ":SQL_BEGIN SELECT 2 AS B FROM DUAL WHERE 1 = 1 :SQL_END [TITLE]:비");
            FrameRun.AddDefinition("SYZ9B20", "99개", ":SQL_BEGIN SELECT 3 AS C FROM DUAL WHERE 1 = 1 :SQL_END " + items99);
            FrameRun.AddDefinition("SYZ9B20", "100개", ":SQL_BEGIN SELECT 4 AS D FROM DUAL WHERE 1 = 1 :SQL_END " + items99 + "[99]:@T99@H(STRING);");
            FrameRun.Run("SYZ9B20", "S", run =>
            {
                SplitContainer conditions = run.Find<SplitContainer>("splitContainer2");
                OneGrid one = run.Find<OneGrid>("oneCondition");
                FlexGrid d = Grid(run, "_flexD");
                Pick(run, 0);
                // One row of conditions sizes the splitter at 22 + 18 = 40.
                Assert.Equal(40, conditions.SplitterDistance);   // one row: 22 + 18
                Pick(run, 1);
                // A refused definition shows no conditions, leaving the splitter at 0, and the
                // previous result layout stays in place.
                Assert.Equal(0, conditions.SplitterDistance);
                Assert.Equal("A", d.Cols[2].Name);   // the result grid was not laid out anew
                Pick(run, 2);
                // Ninety-nine fields at three per row give 33 rows.
                Assert.Equal(33, one.ItemCollection.Count);
                Assert.Equal("C", d.Cols[2].Name);
                // Adding a hundredth item gets the same treatment as a malformed setting: no
                // conditions, and the grid keeps the layout of the previous pick.
                Pick(run, 3);
                Assert.Equal(0, conditions.SplitterDistance);
                Assert.Equal("C", d.Cols[2].Name);
            });
        }

        [Fact]
        public void Rules_GetQuery_StructureAndRetrieveFormsOfTheMarks()
        {
            FrameRun.Clear("SYZ9B21");
            Data();
            FrameRun.Sql("DROP TABLE IF EXISTS SYZ9B_LOG");
            FrameRun.Sql("CREATE TABLE SYZ9B_LOG (N INT AUTO_INCREMENT PRIMARY KEY, T VARCHAR(20), BARE VARCHAR(20), NUM DECIMAL(9,2), CO VARCHAR(10), FD VARCHAR(8), GI INT)");
            // The PRE procedure logs each mark form. These are the quoted :[01], the bare @[01]
            // written inside quotes, the number @[02], and the page values :[00], :[99] and :[GI].
            FrameRun.AddDefinition("SYZ9B21", "형식", ":SQL_BEGIN SELECT NM FROM SYZ9B_T WHERE GI >= 0 :SQL_END [01]:@T글@H(STRING);[02]:@T수@H(NUMERIC);" +
                "[PROCEDURE_PRE]:INSERT INTO SYZ9B_LOG (T, BARE, NUM, CO, FD, GI) VALUES (:[01], '@[01]', @[02], :[00], :[99], :[GI]);");
            FrameRun.Run("SYZ9B21", "S", run =>
            {
                Pick(run, 0);
                // On a pick, the query runs in its structure form, with WHERE turned into WHERE 1
                // = 0 AND. It returns no rows but gives the columns for the layout.
                Assert.Equal(0, Grid(run, "_flexD").RowCount);   // WHERE -> WHERE 1 = 0 AND
                Assert.Equal("NM", Grid(run, "_flexD").Cols[2].Name);
                run.Condition<L_Text>("글").AControl.Text = "a'b";
                run.Condition<L_CurrencyText>("수").AControl.Text = "12.5";
                run.Toolbar("btnSearch");
                // The search uses the retrieve form. GI >= 0 matches all seven seeded rows.
                Assert.Equal(7, Grid(run, "_flexD").RowCount);
                DataTable log = FrameRun.Sql("SELECT T, BARE, NUM, CO, FD, GI FROM SYZ9B_LOG ORDER BY N");
                // The structure-form run of the PRE procedure logs blank text, a zero number, and
                // blank or zero page values.
                Assert.Equal("||0.00|||0", string.Join("|", log.Rows[0].ItemArray));   // picking: the structure form
                // The retrieve form carries the quoted text through both the quoted and the bare
                // marks. The number shows two decimals, and the page supplies company, date and
                // GI.
                Assert.Equal("a'b|a'b|12.50|1000|20240101|10", string.Join("|", log.Rows[log.Rows.Count - 1].ItemArray));
            });
        }
    }
}
