/*
 * Tests of the page's condition lookups, driven as a user would drive them. Each test writes a
 * fresh page definition whose settings declare labelled conditions with help codes, opens the page
 * through FrameRun, and then clicks a condition's help button or types a code and presses Enter. A
 * modal window opened by a step is answered by a handler queued with Expect or ExpectMessage
 * before that step, because the frame's timer hands the next modal window to the oldest queued
 * handler. Pick reads the pick list and chooses or cancels, and Shown reads the code and name
 * boxes that the asserts check. Expected rows come from data already in the test database, except
 * for the one lot row that the lot test inserts.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Selneza.Asp.Windows.BpControls;
using Selneza.Asp.Windows.OneControls.FlexGrids;
using Selneza.Asp.Windows.OneControls.OneGrids;
using Xunit;

namespace SelnezaTests
{
    /// <summary>J9: the condition lookups, worked as a user does (help button, or a typed code and Enter).</summary>
    public class LookupTests
    {
        const string PageLookups = ":SQL_BEGIN SELECT 1 AS A :SQL_END\r\n[01]:@T년도@H(YEAR);\r\n[02]:@TLOT@H(LOT_NB_INV);\r\n"
            + "[03]:@T거래처@H(TR_CD);\r\n[04]:@T수주@H(SO_NB);\r\n[05]:@T품번@H(ITEM_CD);\r\n[06]:@T고객품목@H(CITEM_CD);\r\n"
            + "[07]:@T환종@H(SELECT A.CD, A.NM FROM SYS_CODEHELP A WHERE A.HELP_ID = 'EXCH' AND A.CO_CD = :[00] ORDER BY A.CD);\r\n"
            + "[08]:@T사업장@H(DIV_CD);\r\n[09]:@T차수@H(CHASU);\r\n";

        [Fact]
        public void J9_LotLookup_ListsTheLotsOfTheYearCondition_AndChecksATypedLot()
        {
            // A four-digit year, so the inserted lot belongs to the current year; the empty-year
            // check at the end relies on this.
            string thisYear = DateTime.Today.ToString("yyyy");
            // The delete comes first, so a rerun does not add a second copy of the lot.
            FrameRun.Sql("DELETE FROM VL_LOTNB WHERE LOT_NB = 'SYZ9E01-LOT'");
            // Values are given by column position: company, this year, then the lot.
            FrameRun.Sql("INSERT INTO VL_LOTNB VALUES ('1000', @p0, 'SYZ9E01-LOT')", thisYear);
            Open(PageLookups, run =>
            {
                L_Text_Button lot = run.Condition<L_Text_Button>("LOT");
                // The year is set directly in the mask's box, without Enter, and the lot help
                // reads it when it opens.
                run.Condition<L_Mask>("년도").AControl.Text = "2024";
                string[] rows = null;
                // Queued before Help; index 1 picks the second row, so the expected code is the
                // second lot listed.
                run.Expect(f => rows = Pick(f, 1));
                Help(lot);
                Assert.Equal(new[] { "LOT2024-001", "LOT2024-002" }, rows);
                Assert.Equal("LOT2024-002", lot.AControl.Text);

                // A typed lot of the condition's year is kept unchanged.
                Enter(lot, "LOT2024-001");
                Assert.Equal("LOT2024-001", lot.AControl.Text);
                Enter(lot, "LOT2025-001");   // a lot of another year is not found: cleared
                Assert.Equal("", lot.AControl.Text);

                run.Condition<L_Mask>("년도").AControl.Text = "";   // no year: this year's lots
                // With row -1 the list is only read and then cancelled.
                run.Expect(f => rows = Pick(f, -1));
                Help(lot);
                Assert.Contains("SYZ9E01-LOT", rows);
                // This holds only while the current year is not 2024, since an empty year lists
                // this year's lots.
                Assert.DoesNotContain("LOT2024-001", rows);
            });
        }

        [Fact]
        public void J9_SalesOrderLookup_ListsThePartnersOrders_AndSaysWhenATypedOrderIsMissing()
        {
            Open(PageLookups, run =>
            {
                L_Text_Button so = run.Condition<L_Text_Button>("수주");
                // The partner is entered first, because the order list is narrowed to it.
                Enter(run.Condition<L_Text_Button_Text>("거래처"), "T001");
                string[] rows = null;
                run.Expect(f => rows = Pick(f, 1));
                Help(so);
                // Each row is the list's cells joined by |, for example order, date, partner and
                // text.
                Assert.Equal(new[] { "SO2401000001|20240105|T001|볼트 납품", "SO2401000002|20240112|T001|너트 납품" }, rows);
                Assert.Equal("SO2401000002", so.AControl.Text);

                run.Expect(f => rows = Pick(f, -1));   // cancel keeps the value
                Help(so);
                Assert.Equal("SO2401000002", so.AControl.Text);

                Enter(so, "SO2401000001");
                Assert.Equal("SO2401000001", so.AControl.Text);
                string message = null;
                // Queued before Enter, because the missing-order message opens during Enter; the
                // box's text is captured before it is answered with OK.
                run.ExpectMessage(DialogResult.OK, t => message = t);
                Enter(so, "SO2402000001");   // another partner's order
                Assert.Contains("수주번호가 존재하지 않습니다.", message);
                // After the message, the code box is emptied.
                Assert.Equal("", so.AControl.Text);
            });
        }

        [Fact]
        public void J9_ItemLookup_FillsCodeAndName_AndSaysWhenATypedCodeIsMissing()
        {
            Open(PageLookups, run =>
            {
                L_Text_Button_Text item = run.Condition<L_Text_Button_Text>("품번");
                string[] rows = null;
                // Index 2 picks the third row, so its code and name end up in the boxes.
                run.Expect(f => rows = Pick(f, 2));
                Help(item);
                Assert.Equal(new[] { "A100|볼트|M10x30|EA", "A200|너트|M10|EA", "B100|펌프|P-200|SET" }, rows);
                // A pick fills both boxes: the code in AControl and the name in CControl.
                Assert.Equal(new[] { "B100", "펌프" }, Shown(item));

                Enter(item, "A200");
                Assert.Equal(new[] { "A200", "너트" }, Shown(item));
                string message = null;
                run.ExpectMessage(DialogResult.OK, t => message = t);
                Enter(item, "Z999");
                Assert.Contains("코드가 존재하지 않습니다.", message);
                Assert.Equal(new[] { "", "" }, Shown(item));
            });
        }

        [Fact]
        public void J9_CustomerItemLookup_ListsThePartnersItems_AndChecksATypedCode()
        {
            Open(PageLookups, run =>
            {
                L_Text_Button_Text citem = run.Condition<L_Text_Button_Text>("고객품목");
                Enter(run.Condition<L_Text_Button_Text>("거래처"), "T001");
                string[] rows = null;
                run.Expect(f => rows = Pick(f, 1));
                Help(citem);
                Assert.Equal(new[] { "C-A100|가나 볼트|M10x30|EA", "C-A200|가나 너트|M10|EA" }, rows);
                Assert.Equal(new[] { "C-A200", "가나 너트" }, Shown(citem));

                Enter(citem, "C-A100");
                Assert.Equal(new[] { "C-A100", "가나 볼트" }, Shown(citem));
                Enter(citem, "C-B100");   // another partner's item: cleared, no message
                Assert.Equal(new[] { "", "" }, Shown(citem));
            });
        }

        [Fact]
        public void J9_QueryLookup_ListsTheQuerysRowsAndColumns_AndChecksATypedCode()
        {
            Open(PageLookups, run =>
            {
                L_Text_Button_Text exch = run.Condition<L_Text_Button_Text>("환종");
                string[] rows = null, columns = null;
                run.Expect(f =>
                {
                    // The headers are read before Pick, because Pick clicks OK and closes the
                    // form.
                    columns = FrameRun.In<ListView>(f, "list").Columns.Cast<ColumnHeader>().Select(c => c.Text).ToArray();
                    rows = Pick(f, 1);
                });
                Help(exch);
                Assert.Equal(new[] { "CD", "NM" }, columns);
                Assert.Equal(new[] { "KRW|원화", "USD|미국달러" }, rows);
                Assert.Equal(new[] { "USD", "미국달러" }, Shown(exch));

                Enter(exch, "KRW");
                Assert.Equal(new[] { "KRW", "원화" }, Shown(exch));
                Enter(exch, "JPY");
                // A code that is not among the query's rows empties both boxes.
                Assert.Equal(new[] { "", "" }, Shown(exch));
            });
        }

        [Fact]
        public void J9_VatPeriodLookup_ShowsTheDatabasesErrorForItsSqlServerText()
        {
            Open(PageLookups, run =>
            {
                L_Text_Button_Text chasu = run.Condition<L_Text_Button_Text>("차수");
                string button = null, typed = null;
                // Each message handler is queued just before the step that opens its box: first
                // the help button, then the typed code.
                run.ExpectMessage(DialogResult.OK, t => button = t);
                Help(chasu);
                run.ExpectMessage(DialogResult.OK, t => typed = t);
                Enter(chasu, "1");
                Assert.Contains("Unknown data type: 'GETDATE'", button);
                Assert.Contains("Unknown data type: 'GETDATE'", typed);
                // A Pending count of zero proves that both boxes opened; the frame staying visible
                // shows the errors did not close it.
                Assert.Equal(0, run.Pending);
                Assert.True(run.Frame.Visible);
            });
        }

        [Fact]
        public void J9_StandardHelp_ListsTheCodesOfTheHelpNarrowedByTheParentConditions()
        {
            string settings = ":SQL_BEGIN SELECT 1 AS A :SQL_END\r\n[01]:@T사업장@H(DIV_CD);\r\n[02]:@T거래처@H(TR_CD);\r\n[03]:@T납품처@H(SHIP_CD);\r\n"
                + "[04]:@T창고@H(BASELOC_CD_0);\r\n[05]:@T장소@H(LOC_CD_0);\r\n[06]:@T장소TR@H(LOC_CD_0_TR_CD);\r\n[07]:@T가출고처@H(TR_CD_BASELOC_CD_0);\r\n"
                + "[08]:@T외주공정@H(BASELOC_CD_2);\r\n[09]:@T외주위치@H(LOC_CD_2_TR_CD);\r\n[10]:@T외주처@H(TR_CD_BASELOC_CD_2);\r\n"
                + "[11]:@T지역@H(CTRL_CD_01);\r\n[12]:@T과세@H(VACTD_CD_01);\r\n[13]:@T관리@H(MGM_CD_01);\r\n[14]:@T관리항목@H(VACTD_CD);\r\n";
            Open(settings, run =>
            {
                // Queues a cancel, opens the label's help and returns the listed rows, so the
                // condition keeps its value between calls.
                Func<string, string[]> list = label =>
                {
                    string[] rows = null;
                    run.Expect(f => rows = Pick(f, -1));
                    Help(run.Condition<L_Text_Button_Text>(label));
                    return rows;
                };
                Assert.Equal(new[] { "1000|본사", "2000|공장" }, list("사업장"));
                // The business area already shows a value before anything is entered.
                Assert.Equal(new[] { "1000", "본사" }, Shown(run.Condition<L_Text_Button_Text>("사업장")));   // the user's biz area

                // These parents are set before the dependent lists are opened, because those lists
                // are narrowed by them.
                Enter(run.Condition<L_Text_Button_Text>("거래처"), "T001");
                Enter(run.Condition<L_Text_Button_Text>("창고"), "W001");
                Enter(run.Condition<L_Text_Button_Text>("외주공정"), "O001");
                Assert.Equal(new[] { "T001", "(주)가나상사" }, Shown(run.Condition<L_Text_Button_Text>("거래처")));
                Assert.Equal(new[] { "S0001|가나 본점", "S0002|가나 지점" }, list("납품처"));
                Assert.Equal(new[] { "L001|자재A구역", "L002|자재B구역" }, list("장소"));
                Assert.Equal(new[] { "L001|자재A구역", "L002|자재B구역" }, list("장소TR"));   // only the nearest: BASELOC_CD_0
                Assert.Equal(new[] { "T001|(주)가나상사" }, list("가출고처"));       // USE_YN, TR_FG and SLOC of W001
                Assert.Empty(list("외주위치"));                                       // TR_CD T001 and BASELOC_CD O001
                Assert.Equal(new[] { "T002|다라물산" }, list("외주처"));             // SLOC of O001
                Assert.Equal(new[] { "001|서울", "002|부산" }, list("지역"));
                Assert.Equal(new[] { "001|일반과세", "002|영세율" }, list("과세"));
                Assert.Equal(new[] { "MG001|관리항목값1" }, list("관리"));
                Assert.Equal(new[] { "01|지역구분", "02|거래처등급" }, list("관리항목"));

                Enter(run.Condition<L_Text_Button_Text>("납품처"), "S0003");             // T002's delivery place under T001
                Assert.Equal(new[] { "", "" }, Shown(run.Condition<L_Text_Button_Text>("납품처")));
                Enter(run.Condition<L_Text_Button_Text>("외주처"), "T002");
                Assert.Equal(new[] { "T002", "다라물산" }, Shown(run.Condition<L_Text_Button_Text>("외주처")));
            });
        }

        [Fact]
        public void J9_ChangingAParentCode_ClearsTheLaterConditionsThatDependOnIt()
        {
            string settings = ":SQL_BEGIN SELECT 1 AS A :SQL_END\r\n[01]:@T납품처앞@H(SHIP_CD);\r\n[02]:@T거래처@H(TR_CD);\r\n[03]:@T납품처@H(SHIP_CD);\r\n"
                + "[04]:@T고객품목@H(CITEM_CD);\r\n[05]:@T품번@H(ITEM_CD);\r\n[06]:@T창고@H(BASELOC_CD_0);\r\n[07]:@T장소@H(LOC_CD_0);\r\n";
            Open(settings, run =>
            {
                // This delivery place sits before the partner, so it tests that earlier conditions
                // survive a partner change.
                Enter(run.Condition<L_Text_Button_Text>("납품처앞"), "S0003");
                Enter(run.Condition<L_Text_Button_Text>("거래처"), "T001");
                Enter(run.Condition<L_Text_Button_Text>("납품처"), "S0001");
                Enter(run.Condition<L_Text_Button_Text>("고객품목"), "C-A100");
                Enter(run.Condition<L_Text_Button_Text>("품번"), "A100");
                Enter(run.Condition<L_Text_Button_Text>("창고"), "W001");
                Enter(run.Condition<L_Text_Button_Text>("장소"), "L001");

                L_Text_Button_Text partner = run.Condition<L_Text_Button_Text>("거래처");
                partner.AControl.Focus();
                // Only the text changes, with no Enter: the edit alone must clear the dependents.
                partner.AControl.Text = "T00";   // the user edits the partner code
                // Lets the change handlers run before the boxes are read.
                Application.DoEvents();
                Assert.Equal(new[] { "", "" }, Shown(run.Condition<L_Text_Button_Text>("납품처")));
                Assert.Equal(new[] { "", "" }, Shown(run.Condition<L_Text_Button_Text>("고객품목")));
                Assert.Equal(new[] { "S0003", "다라 창고" }, Shown(run.Condition<L_Text_Button_Text>("납품처앞")));   // earlier: kept
                // These conditions come after the partner but do not depend on it, so they are
                // kept.
                Assert.Equal(new[] { "A100", "볼트" }, Shown(run.Condition<L_Text_Button_Text>("품번")));
                Assert.Equal(new[] { "L001", "자재A구역" }, Shown(run.Condition<L_Text_Button_Text>("장소")));
            });
        }

        /// <summary>Opens the page on a fresh definition with these settings and picks it in the list.</summary>
        static void Open(string settings, Action<FrameRun> body)
        {
            // Clear and then AddDefinition leave this fresh definition as the only one under the
            // page code.
            FrameRun.Clear("SYZ9E01");
            FrameRun.AddDefinition("SYZ9E01", "조회조건 도움", settings);
            FrameRun.Run("SYZ9E01", "S", run =>
            {
                FlexGrid list = run.Find<FlexGrid>("_flexMain");
                // Selecting a row of the definition list loads that definition's conditions;
                // DoEvents lets them build before body runs.
                list.Select(list.Rows.Fixed, "TITLE_NM", true);
                Application.DoEvents();
                body(run);
            });
        }

        /// <summary>Clicks the condition's help button.</summary>
        static void Help(L_Text_Button c)
        {
            // Single throws unless the condition holds exactly one button.
            c.Controls.OfType<Button>().Single().PerformClick();
            // Processes pending messages, so the lookup's result is in the boxes before the caller
            // asserts.
            Application.DoEvents();
        }

        /// <summary>Types code into the condition's code box and presses Enter.</summary>
        static void Enter(L_Text_Button c, string code)
        {
            // Focus comes first, so the key reaches a focused box as a user's key would.
            c.AControl.Focus();
            c.AControl.Text = code;
            // An Enter key message aimed at the code box's window handle.
            Message key = Message.Create(c.AControl.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero);
            // PreProcessMessage handles the key at once, before Enter returns, rather than posting
            // it to the queue.
            c.AControl.PreProcessMessage(ref key);
            Application.DoEvents();
        }

        /// <summary>
        /// The code box's text, then the name box's text.
        /// </summary>
        static string[] Shown(L_Text_Button_Text c) { return new[] { c.AControl.Text, c.CControl.Text }; }

        /// <summary>The pick list's rows (cells joined by |); picks row (OK), or cancels when row is -1.</summary>
        static string[] Pick(Form f, int row)
        {
            ListView list = FrameRun.In<ListView>(f, "list");
            string[] rows = list.Items.Cast<ListViewItem>()
                .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
            // With -1 the list is cancelled, but its rows are still returned.
            if (row < 0) { FrameRun.Click(f, "btnCancel"); return rows; }
            // Clears any earlier selection, so only the requested row is selected when OK is
            // clicked.
            list.SelectedItems.Clear();
            list.Items[row].Selected = true;
            // Click selects the button and then performs its click.
            FrameRun.Click(f, "btnOK");
            return rows;
        }
    }
}
