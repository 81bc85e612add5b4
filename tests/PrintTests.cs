/*
 * Drives the page's print paths and checks both the preview text and the layout files written on
 * disk. Each test registers a definition, picks it and searches, marks rows or conditions, and
 * then triggers printing through the toolbar or the grid's context menu. Print captures the
 * preview form's text through an expectation registered before the click and then closes the
 * preview. Line, Rows and Table then read its tab-separated tagged lines. The layout files live
 * next to the test assembly under Print/KOR, with default copies under Def and printed output
 * under Out.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using Selneza.Asp.Windows.BpControls;
using Selneza.Asp.Windows.OneControls.FlexGrids;
using Selneza.Asp.Windows.OneControls.OneGrids;
using Xunit;

namespace SelnezaTests
{
    public class PrintTests
    {
        // Three rows; conditions of each printed kind: text, code+name (DIV_CD), code with button (LOT_NB_INV), date.
        const string Query = ":SQL_BEGIN SELECT '가' AS NM, '20240315' AS DT, 1234.5 AS AMT UNION ALL SELECT '나', '20240401', 10 UNION ALL SELECT '다', '202405', 2 :SQL_END\r\n" +
            "[TITLE]:이름,일자,금액;\r\n[LENGTH]:10,10,12;\r\n[SUM]:2;\r\n[DATEMASK]:1;\r\n[CTR_NB_05]:2;\r\n" +
            "[01]:@T거래처@H(STRING);\r\n[02]:@H(DIV_CD);\r\n[03]:@H(LOT_NB_INV);\r\n[04]:@H(DT_T);\r\n";

        /// <summary>
        /// The path is built from the test assembly's location, so the tests read the same layout
        /// directory the page writes to.
        /// </summary>
        static string PrintDir { get { return Path.Combine(Path.GetDirectoryName(typeof(PrintTests).Assembly.Location), "Print", "KOR"); } }

        /// <summary>Picks the definition in row r of the list and searches.</summary>
        static void PickAndSearch(FrameRun run, int r = 0)
        {
            FlexGrid list = run.Find<FlexGrid>("_flexMain");
            // The trailing true makes the selection raise the same events a click would. That
            // builds the conditions before the search.
            list.Select(list.Rows.Fixed + r, "TITLE_NM", true);
            Application.DoEvents();
            run.Toolbar("btnSearch");
        }

        /// <summary>Clicks a print step and returns the preview text (closing the preview).</summary>
        static string Print(FrameRun run, Action click)
        {
            string name = null, text = null;
            // The preview opens during the click, so the handler has to be registered first. It
            // records the form's name and text and then closes it.
            run.Expect(f => { name = f.Name; text = FrameRun.In<TextBox>(f, "txtPreview").Text; FrameRun.Click(f, "btnClose"); });
            click();
            // A pending count of zero proves the expected form actually appeared. A name other
            // than PrintPreview would mean a different window opened.
            Assert.Equal(0, run.Pending);
            Assert.Equal("PrintPreview", name);
            return text;
        }

        static string Line(string text, string start)
        {
            // First throws when no line has the prefix, so a missing tag fails the test at this
            // point.
            return text.Split(new[] { "\r\n" }, StringSplitOptions.None).First(l => l.StartsWith(start));
        }

        static string[] Rows(string text)
        {
            return text.Split(new[] { "\r\n" }, StringSplitOptions.None).Where(l => l.StartsWith("ROW")).ToArray();
        }

        [Fact]
        public void J12_Print_WritesTheDefaultLayoutAndPrintsTitleConditionsAndCheckedRows()
        {
            FrameRun.Clear("PRT9D01");
            int sq = FrameRun.AddDefinition("PRT9D01", "매출인쇄", Query, remark: "월말");
            // The layout file name combines the definition's sequence number, padded to three
            // digits, with a trailing 0. For example, sequence 7 gives SYZ9PRT_0070.rdf.
            string file = string.Format("SYZ9PRT_{0:000}0.rdf", sq);
            // Both the default copy and the user copy are deleted, so the print has to write a
            // fresh default layout and copy it into place.
            File.Delete(Path.Combine(PrintDir, "Def", file));
            File.Delete(Path.Combine(PrintDir, file));
            FrameRun.Run("PRT9D01", "S", run =>
            {
                PickAndSearch(run);
                run.Condition<L_Text>("거래처").AControl.Text = "ABC";
                run.Condition<L_Text_Button>("LOT번호").AControl.Text = "LOT2024-001";
                FlexGrid grid = run.Find<FlexGrid>("_flexD");
                // Checking rows 0 and 2 of the grid limits the printout to those two rows.
                grid[grid.Rows.Fixed, "S"] = true;
                grid[grid.Rows.Fixed + 2, "S"] = true;
                // One second of slack allows for coarse file timestamps, so an output file written
                // in the same second still counts.
                DateTime start = DateTime.Now.AddSeconds(-1);
                string text = Print(run, () => run.Toolbar("btnPrint"));

                string def = File.ReadAllText(Path.Combine(PrintDir, "Def", file));
                Assert.Contains("@@TITLE", def);
                Assert.Contains("@@CONDITION_04", def);
                Assert.Contains("\"@AMT\"", def);
                Assert.Equal(def, File.ReadAllText(Path.Combine(PrintDir, file)));

                Assert.Equal("TITLE\t매출인쇄", Line(text, "TITLE"));
                Assert.EndsWith(file, Line(text, "LAYOUT"));
                Assert.Equal("STRING\t@@REMARK_DC\t월말", Line(text, "STRING\t@@REMARK_DC"));
                Assert.Equal("STRING\t@@CONDITION_01\t거래처 : ABC", Line(text, "STRING\t@@CONDITION_01"));
                Assert.Equal("STRING\t@@CONDITION_02\t사업장 : 1000 본사", Line(text, "STRING\t@@CONDITION_02"));
                Assert.Equal("STRING\t@@CONDITION_03\tLOT번호 : LOT2024-001", Line(text, "STRING\t@@CONDITION_03"));
                // The slashes are inserted at index 6 first and then at index 4. Inserting from
                // the right means the earlier insertion does not shift the later position, which
                // turns yyyyMMdd into yyyy/MM/dd.
                Assert.Equal("STRING\t@@CONDITION_04\t해당일자 : " + DateTime.Today.ToString("yyyyMMdd").Insert(6, "/").Insert(4, "/"), Line(text, "STRING\t@@CONDITION_04"));
                Assert.Equal("TABLE\t1\t2", Line(text, "TABLE"));
                Assert.Equal("HEADER\t이름\t일자\t금액", string.Join("\t", Line(text, "HEADER").Split('\t').Take(4)));
                string[] rows = Rows(text);
                Assert.Equal(2, rows.Length);
                // This layout prints the raw row values, not the grid's formatted text.
                Assert.StartsWith("ROW\t가\t20240315\t1234.5", rows[0]);
                Assert.StartsWith("ROW\t다\t202405\t2", rows[1]);

                // The newest output file for this sequence, written since the start time, must
                // hold exactly the preview text once line endings are normalised.
                string output = Directory.GetFiles(Path.Combine(PrintDir, "Out"), string.Format("PRINT_{0:000}_*.txt", sq))
                    .Where(f => File.GetLastWriteTime(f) >= start).OrderBy(f => f).Last();
                Assert.Equal(text.Replace("\r\n", "\n"), File.ReadAllText(output).Replace("\r\n", "\n"));
            });
        }
    
        [Fact]
        public void J13_PrintFromGridMenu_BuildsTheAutomaticLayoutWithTitleConditionsAndAllGridRows()
        {
            FrameRun.Clear("PRT9D02");
            FrameRun.AddDefinition("PRT9D02", "자동인쇄", Query);
            FrameRun.Run("PRT9D02", "S", run =>
            {
                PickAndSearch(run);
                run.Condition<L_Text>("거래처").AControl.Text = "XYZ";
                FlexGrid grid = run.Find<FlexGrid>("_flexD");
                ToolStripItem menu = grid.ContextMenuStrip.Items["menuPrint"];
                string text = Print(run, () => menu.PerformClick());

                // Dropping the seven characters of LAYOUT and the tab leaves the path of the
                // generated automatic layout.
                string layout = Line(text, "LAYOUT").Substring(7);
                Assert.EndsWith("AUTO__flexD.rdf", layout);
                string auto = File.ReadAllText(layout);
                Assert.Contains("@@TITLE", auto);
                Assert.Contains("@@CONDITION_04", auto);
                Assert.Contains("CELL(\"@AMT\",\"금액\"", auto);
                Assert.Equal("TITLE\t자동인쇄", Line(text, "TITLE"));
                Assert.Equal("STRING\t@@TITLE\t자동인쇄", Line(text, "STRING\t@@TITLE"));
                Assert.Equal("STRING\t@@CONDITION_01\t거래처 : XYZ", Line(text, "STRING\t@@CONDITION_01"));
                // Unlike the default layout, the automatic layout prints the business-area
                // condition with its name only.
                Assert.Equal("STRING\t@@CONDITION_02\t사업장 : 본사", Line(text, "STRING\t@@CONDITION_02"));
                Assert.Equal("HEADER\t이름\t일자\t금액", Line(text, "HEADER"));
                // The menu print includes every grid row, not just the checked ones, and uses the
                // grid's formatted text for dates and amounts.
                Assert.Equal(new[] { "ROW\t가\t2024/03/15\t1,234.50", "ROW\t나\t2024/04/01\t10.00", "ROW\t다\t2024/05\t2.00" }, Rows(text));
            });
        }

        [Fact]
        public void J14_ResetDefaultLayout_ReplacesTheUserCopyThatPrintKeeps()
        {
            FrameRun.Clear("PRT9D03");
            int sq = FrameRun.AddDefinition("PRT9D03", "초기화", Query);
            // Only the second definition's sequence number is kept. The test picks row 1, and that
            // is the definition whose file it seeds.
            sq = FrameRun.AddDefinition("PRT9D03", "초기화2", Query);
            string file = string.Format("SYZ9PRT_{0:000}0.rdf", sq);
            // Writing a user copy before the run shows that printing keeps an existing user layout
            // rather than overwriting it.
            File.WriteAllText(Path.Combine(PrintDir, file), "USER LAYOUT");
            FrameRun.Run("PRT9D03", "S", run =>
            {
                // The reset button stays disabled until a definition is picked.
                Assert.False(run.Find<ToolStrip>("toolBar").Items["buttonINIT_DEFULT_RDF"].Enabled);
                PickAndSearch(run, 1);
                Print(run, () => run.Toolbar("btnPrint"));
                Assert.Equal("USER LAYOUT", File.ReadAllText(Path.Combine(PrintDir, file)));

                string message = null;
                run.ExpectMessage(DialogResult.OK, t => message = t);
                run.Toolbar("buttonINIT_DEFULT_RDF");
                Assert.Contains("기본양식이 초기화 되었습니다.", message);
                string def = File.ReadAllText(Path.Combine(PrintDir, "Def", file));
                // After the reset, the user copy matches the default layout byte for byte.
                Assert.Equal(def, File.ReadAllText(Path.Combine(PrintDir, file)));
            });
        }
    
        /// <summary>A definition printed through a layout file with LISTCOUNT rows a page (LISTHEIGHT 20).</summary>
        static int AddLayoutDefinition(string page, string query, int listCount)
        {
            FrameRun.Clear(page);
            int sq = FrameRun.AddDefinition(page, "양식인쇄", query);
            // FILE_RDS is set to the page code, which is why the LAYOUT line ends with that name
            // plus .RDF. LISTCOUNT sets the rows per page, and each row is 20 high.
            FrameRun.Sql("UPDATE SYZ9000 SET FILE_RDS = @p0, LISTCOUNT = @p1, LISTHEIGHT = 20 WHERE MENU_CD = @p0", page, listCount);
            return sq;
        }

        /// <summary>The printed rows as name -> value per column.</summary>
        static List<Dictionary<string, string>> Table(string text)
        {
            string[] cols = Line(text, "COLUMNS").Split('\t');
            // The COLUMNS line lists the field names after its tag. Each ROW line is split the
            // same way, and fields from index 1 are paired with those names by position.
            return Rows(text).Select(r => r.Split('\t')).Select(v => Enumerable.Range(1, cols.Length - 1).ToDictionary(i => cols[i], i => v[i])).ToList();
        }

        [Fact]
        public void J12_PrintWithLayout_PagesEachCheckedGroupAndTotalsPagesAndGroups()
        {
            // Group A fills two pages exactly (LISTCOUNT 2), B takes one page; C is not checked.
            AddLayoutDefinition("PRT9D04", ":SQL_BEGIN SELECT 'A' AS GRP, 1000.0 AS AMT UNION ALL SELECT 'A', 2000.0 UNION ALL SELECT 'A', 3000.0 " +
                "UNION ALL SELECT 'A', 4500.0 UNION ALL SELECT 'B''1', 500.0 UNION ALL SELECT 'C', 9.0 :SQL_END\r\n[TITLE]:그룹,금액;\r\n[LENGTH]:5,10;\r\n[GROUP]:0;\r\n[SUM]:1;\r\n[CTR_NB_04]:1;\r\n", 2);
            FrameRun.Run("PRT9D04", "S", run =>
            {
                PickAndSearch(run);
                FlexGrid head = run.Find<FlexGrid>("_flexH");
                // The header has one row per group value: A, B'1 and C.
                Assert.Equal(3, head.RowCount);
                head[head.Rows.Fixed, "S"] = true;
                head[head.Rows.Fixed + 1, "S"] = true;
                string text = Print(run, () => run.Toolbar("btnPrint"));

                Assert.EndsWith("PRT9D04.RDF", Line(text, "LAYOUT"));
                Assert.Contains("FormPaint=1\tRDSPaint=True\tLoopPart=:LIST\tPageRowCnt=2\tLoopHeight=20\tGroup=GRP;", text);
                var rows = Table(text);
                Assert.Equal("A,A,A,A,B'1", string.Join(",", rows.Select(r => r["GRP"])));
                // With two rows per page, group A's four rows fill pages 1 and 2, and group B'1
                // takes page 3, for three pages in total. Group C is unchecked and is not printed.
                Assert.Equal("1/3,1/3,2/3,2/3,3/3", string.Join(",", rows.Select(r => r["PRINTPAGE/TOTALPRINTPAGE"])));
                Assert.Equal("1,000|2,000|3,000|4,500|500", string.Join("|", rows.Select(r => r["AMT"])));
                // Page subtotals reset on each page: 1000 + 2000 = 3000 on page 1 and 3000 + 4500
                // = 7500 on page 2.
                Assert.Equal("3,000|3,000|7,500|7,500|500", string.Join("|", rows.Select(r => r["AMT_SUBSUM"])));
                // The group total is 1000 + 2000 + 3000 + 4500 = 10500, repeated on every row of
                // group A.
                Assert.Equal("10,500|10,500|10,500|10,500|500", string.Join("|", rows.Select(r => r["AMT_SUM"])));
                // The group total is printed in the _SUM_LAST field only on the last row of each
                // group.
                Assert.Equal("|||10,500|500", string.Join("|", rows.Select(r => r["AMT_SUM_LAST"])));
            });
        }
    
        [Fact]
        public void J12_PrintWithLayout_FormatsNumbersByTheirCtrNbAndDateFieldsAsYearMonthDay()
        {
            AddLayoutDefinition("PRT9D05", ":SQL_BEGIN SELECT '20240315' AS DT, 1234.5 AS AMT, 1234.5 AS QTY UNION ALL SELECT '202405', 10, 7 " +
                "UNION ALL SELECT '2024', 2, 0.5 :SQL_END\r\n[TITLE]:일자,금액,수량;\r\n[DATEMASK]:0;\r\n[CTR_NB_05]:1;\r\n", 2);
            FrameRun.Run("PRT9D05", "S", run =>
            {
                PickAndSearch(run);
                FlexGrid grid = run.Find<FlexGrid>("_flexD");
                // All three rows are checked, so every row is printed.
                for (int r = grid.Rows.Fixed; r < grid.Rows.Count; r++) grid[r, "S"] = true;
                var rows = Table(Print(run, () => run.Toolbar("btnPrint")));
                // DATEMASK 0 formats DT by its length: eight digits become year/month/day, six
                // become year/month, and four stay as the year alone.
                Assert.Equal("2024/03/15|2024/05|2024", string.Join("|", rows.Select(r => r["DT"])));
                Assert.Equal("1,234.50|10.00|2.00", string.Join("|", rows.Select(r => r["AMT"])));
                // QTY has no CTR_NB item, so it prints without separators or fixed decimals.
                Assert.Equal("1234.5|7.0|0.5", string.Join("|", rows.Select(r => r["QTY"])));
                // Three rows at two per page make two pages.
                Assert.Equal("1/2,1/2,2/2", string.Join(",", rows.Select(r => r["PRINTPAGE/TOTALPRINTPAGE"])));
            });
        }
    }
}
