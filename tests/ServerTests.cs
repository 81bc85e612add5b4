/*
 * Exercises the report-definition server object end to end. Each test seeds rows with FrameRun.Sql
 * or FrameRun.AddDefinition, runs server procedures by name through Call inside Host, then reads
 * the tables back directly to check what was stored. Def builds the parameter array taken by the
 * insert, update and bulk procedures. Bulk wraps such arrays into the one-column table the bulk
 * save reads. The tests share one database, so each first deletes the page codes, company A901
 * rows or menus it uses and deletes them again afterwards, several in a finally block so a failing
 * assertion leaves no rows behind.
 */
using System;
using System.Data;
using System.Linq;
using Selneza.Asp.Windows.Base;
using Xunit;

namespace SelnezaTests
{
    /// <summary>The server part (SYZ9000BL/DAL) called by name through IMFrame.Invoke, as the page calls it,
    /// with the frame as host. Data: page codes SYZ9A01..SYZ9A99, company A901.</summary>
    public class ServerTests
    {
        /// <summary>
        /// Passes the procedure name and arguments to IGlobal.IMFrame.Invoke and returns the raw
        /// result; callers cast it to the shape each procedure returns (string[], DataTable or
        /// object[]).
        /// </summary>
        static object Call(string name, params object[] args) { return IGlobal.IMFrame.Invoke(name, args); }

        /// <summary>
        /// Runs body inside FrameRun.Run for page code SYZ9A99; the tests make their Call
        /// invocations inside this, while seeding and cleanup run outside it.
        /// </summary>
        static void Host(Action body) { FrameRun.Run("SYZ9A99", "S", run => body()); }

        // The 18 values of MAIN_INSERT/UPDATE as the page's _flexMain_MakeParam gives them.
        static object[] Def(string co, string menu, decimal sq, string title, string printNo)
        {
            // Index 3 is the SQ (0 on insert, the target row on update) and the title fills
            // indexes 4 and 5. printNo at index 9 may be null, and the tests then expect the print
            // number to equal the SQ. The other values are fixed, so calls differ only in company,
            // page, SQ, title and print number.
            return new object[] { "KOR", co, menu, sq, title, title, "SELECT 1", "SELECT 1", "비고", printNo, "2", 10m, 20m, 100m, null, 0m, 0m, "1" };
        }

        static DataTable Rows(string menu, string co = "1000")
        {
            // Reads SYZ9000 directly, not through the server, ordered by SQ so that row indexes
            // follow SQ order; company defaults to 1000.
            return FrameRun.Sql("SELECT SQ, TITLE_NM, PRINT_NO, QUERY_TX, REMARK_DC FROM SYZ9000 WHERE CO_CD = @p0 AND MENU_CD = @p1 ORDER BY SQ", co, menu);
        }

        /// <summary>
        /// Convert.ToInt32 lets the assertions compare against int arrays whatever numeric type the
        /// SQ column comes back as.
        /// </summary>
        static int[] Sqs(DataTable dt) { return dt.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["SQ"])).ToArray(); }

        static DataTable Bulk(params object[][] rows)
        {
            DataTable dt = new DataTable();
            // A single column of type object[], so each row carries one whole Def parameter array.
            dt.Columns.Add("object", typeof(object[]));
            // The row is wrapped in a new array because Rows.Add takes params object[]; passing
            // row directly would offer its 18 values as 18 column values.
            foreach (object[] row in rows) dt.Rows.Add(new object[] { row });
            return dt;
        }

        [Fact]
        public void J18_Definitions_InsertNumbersSqPerCompanyAndPage_UpdateReturnsPrintNo_DeleteRemoves()
        {
            FrameRun.Clear("SYZ9A01");
            FrameRun.Clear("SYZ9A02");
            // Seeds SQ 1 and 5 for 1000/SYZ9A01, plus rows for another company and another page,
            // to show that the next SQ is counted per company and page: 1000/SYZ9A01 continues at
            // 6, A901 at 10, and SYZ9A02's SQ 20 plays no part.
            FrameRun.Sql("INSERT INTO SYZ9000 (CO_CD, MENU_CD, SQ, TITLE_NM) VALUES ('1000','SYZ9A01',1,'a'), ('1000','SYZ9A01',5,'b'), ('A901','SYZ9A01',9,'c'), ('1000','SYZ9A02',20,'d')");
            Host(() =>
            {
                // Insert returns the new SQ and the print number as strings; with printNo null the
                // print number equals the SQ, so 6 and 6.
                Assert.Equal(new[] { "6", "6" }, (string[])Call("USP_SYZ9000_MAIN_INSERT", Def("1000", "SYZ9A01", 0m, "새보고서", null)));
                // The next SQ after 6 is 7, and a given print number (42) comes back unchanged.
                Assert.Equal(new[] { "7", "42" }, (string[])Call("USP_SYZ9000_MAIN_INSERT", Def("1000", "SYZ9A01", 0m, "둘째", "42")));
                Assert.Equal(new[] { "10", "10" }, (string[])Call("USP_SYZ9000_MAIN_INSERT", Def("A901", "SYZ9A01", 0m, "타사", null)));

                DataTable dt = (DataTable)Call("USP_SYZ9000_MAIN_SELECT", "KOR", "1000", "SYZ9A01");
                Assert.Equal(new[] { 1, 5, 6, 7 }, Sqs(dt));
                // Row index 2 is SQ 6 in the order 1, 5, 6, 7; MENU_HEAD holds the page code.
                Assert.Equal("SYZ9A01", dt.Rows[2]["MENU_HEAD"]);
                Assert.Equal("새보고서", dt.Rows[2]["TITLE_NM"]);
                Assert.Equal("SELECT 1", dt.Rows[2]["QUERY_TX"]);

                // Update returns only the print number: 13 as given, and for SQ 7 with a null
                // print number it returns 7, overwriting the 42 stored earlier, as the PRINT_NO
                // checks below confirm.
                Assert.Equal(new[] { "13" }, (string[])Call("USP_SYZ9000_MAIN_UPDATE", Def("1000", "SYZ9A01", 6m, "변경", "13")));
                Assert.Equal(new[] { "7" }, (string[])Call("USP_SYZ9000_MAIN_UPDATE", Def("1000", "SYZ9A01", 7m, "둘째변경", null)));
                DataTable db = Rows("SYZ9A01");
                Assert.Equal("변경", db.Rows[2]["TITLE_NM"]);
                Assert.Equal(13, Convert.ToInt32(db.Rows[2]["PRINT_NO"]));
                Assert.Equal(7, Convert.ToInt32(db.Rows[3]["PRINT_NO"]));

                // Deleting SQ 5 does not renumber the rest (1, 6, 7) and leaves company A901 and
                // page SYZ9A02 untouched.
                Call("USP_SYZ9000_MAIN_DELETE", "KOR", "1000", "SYZ9A01", 5m);
                Assert.Equal(new[] { 1, 6, 7 }, Sqs(Rows("SYZ9A01")));
                Assert.Equal(new[] { 9, 10 }, Sqs(Rows("SYZ9A01", "A901")));
                Assert.Equal(new[] { 20 }, Sqs(Rows("SYZ9A02")));
            });
            FrameRun.Clear("SYZ9A01");
            FrameRun.Clear("SYZ9A02");
        }

        [Fact]
        public void J18_BulkSave_InsertsAndUpdatesInOneCall_AndSavesNothingWhenOneRowFails()
        {
            FrameRun.Clear("SYZ9A03");
            // The page starts with one definition at SQ 1, so the new inserts continue at 2.
            FrameRun.AddDefinition("SYZ9A03", "기존", "SELECT 1");
            Host(() =>
            {
                // Takes an insert table and an update table. It returns an object[] of new SQs,
                // print numbers (the SQ when none is given) and updated SQs.
                object[] ret = (object[])Call("USP_SYZ9000_MAIN_BULK_INSERT_UPDATE",
                    Bulk(Def("1000", "SYZ9A03", 0m, "신규1", null), Def("1000", "SYZ9A03", 0m, "신규2", "50")),
                    Bulk(Def("1000", "SYZ9A03", 1m, "수정", null)));
                Assert.Equal(new[] { 2, 3 }, (int[])ret[0]);
                Assert.Equal(new[] { 2, 50 }, (int[])ret[1]);
                Assert.Equal(new[] { 1 }, (int[])ret[2]);
                DataTable db = Rows("SYZ9A03");
                Assert.Equal(new[] { 1, 2, 3 }, Sqs(db));
                Assert.Equal("수정", db.Rows[0]["TITLE_NM"]);
                Assert.Equal("신규2", db.Rows[2]["TITLE_NM"]);

                // The second insert's title is too long for the column: the update and the first insert go back too.
                Assert.ThrowsAny<Exception>(() => Call("USP_SYZ9000_MAIN_BULK_INSERT_UPDATE",
                    Bulk(Def("1000", "SYZ9A03", 0m, "신규3", null), Def("1000", "SYZ9A03", 0m, new string('x', 300), null)),
                    Bulk(Def("1000", "SYZ9A03", 1m, "다시수정", null))));
                // After the failed call the table matches the state after the first call exactly,
                // so no partial write from it remains.
                db = Rows("SYZ9A03");
                Assert.Equal(new[] { 1, 2, 3 }, Sqs(db));
                Assert.Equal("수정", db.Rows[0]["TITLE_NM"]);

                // The server object stays usable after the rollback.
                ret = (object[])Call("USP_SYZ9000_MAIN_BULK_INSERT_UPDATE", Bulk(Def("1000", "SYZ9A03", 0m, "신규4", null)), Bulk());
                // SQ 3 was the highest, so the next is 4; an empty update table gives an empty
                // list of updated SQs.
                Assert.Equal(new[] { 4 }, (int[])ret[0]);
                Assert.Empty((int[])ret[2]);
            });
            FrameRun.Clear("SYZ9A03");
        }

        [Fact]
        public void J19_RunningGivenSql_QueryReturnsRows_ProcedureRuns_SelectRunsProcedureThenQuery()
        {
            FrameRun.Clear("SYZ9A04");
            FrameRun.AddDefinition("SYZ9A04", "처음", "SELECT 1", remark: "r");
            // Filters by company and page in the SQL text itself, so the same string serves both
            // procedures that run a query.
            const string query = "SELECT TITLE_NM, REMARK_DC FROM SYZ9000 WHERE CO_CD = '1000' AND MENU_CD = 'SYZ9A04'";
            Host(() =>
            {
                // Runs the given SELECT text as written and returns its rows.
                DataTable dt = (DataTable)Call("USP_SYZ9000_QUERY_SELECT", "KOR", "1000", query);
                Assert.Equal(1, dt.Rows.Count);
                Assert.Equal("처음", dt.Rows[0]["TITLE_NM"]);

                // Runs a statement that returns no rows; the direct read below shows the change is
                // visible outside the server call.
                Call("USP_SYZ9000_PROCEDURE_EXECUTE", "KOR", "1000", "UPDATE SYZ9000 SET REMARK_DC = 'done' WHERE MENU_CD = 'SYZ9A04'");
                Assert.Equal("done", Rows("SYZ9A04").Rows[0]["REMARK_DC"]);

                // The first SQL text runs before the query, so the returned row already shows the
                // new title next to the earlier remark.
                dt = (DataTable)Call("USP_SYZ9000_SELECT", "KOR", "1000", "UPDATE SYZ9000 SET TITLE_NM = 'after' WHERE MENU_CD = 'SYZ9A04'", query);
                Assert.Equal(1, dt.Rows.Count);
                Assert.Equal("after", dt.Rows[0]["TITLE_NM"]);
                Assert.Equal("done", dt.Rows[0]["REMARK_DC"]);

                // Invalid SQL reaches the caller as an exception from Call.
                Assert.ThrowsAny<Exception>(() => Call("USP_SYZ9000_QUERY_SELECT", "KOR", "1000", "SELECT FROM nothing"));
            });
            FrameRun.Clear("SYZ9A04");
        }

        [Fact]
        public void J20_ConditionTitles_ByKindCodeAndCompany_NoRowWhenNone()
        {
            FrameRun.Sql("DELETE FROM SYS_CTRL_TITLE WHERE CO_CD = 'A901'");
            // Three kinds for company A901, with two codes under one kind, so a lookup must match
            // both kind and code.
            FrameRun.Sql("INSERT INTO SYS_CTRL_TITLE VALUES ('A901','CTRL_CD_','01','A지역'), ('A901','VACTD_CD_','01','A신고'), ('A901','MGM_CD_','01','A관리'), ('A901','MGM_CD_','02','A관리2')");
            Host(() =>
            {
                // The last two arguments are null in every lookup here.
                Func<string, string, string, DataTable> title = (co, kind, code) =>
                    (DataTable)Call("USP_SYZ9000_CONDITION_TITLE_SELECT", "KOR", co, kind, code, null, null);
                Assert.Equal("A지역", title("A901", "CTRL_CD_", "01").Rows[0]["CTRL_NM"]);
                Assert.Equal("A신고", title("A901", "VACTD_CD_", "01").Rows[0]["CTRL_NM"]);
                Assert.Equal("A관리", title("A901", "MGM_CD_", "01").Rows[0]["CTRL_NM"]);
                Assert.Equal("A관리2", title("A901", "MGM_CD_", "02").Rows[0]["CTRL_NM"]);
                // No match gives an empty table, not an error: code 02 under another kind, an
                // unknown code, and a valid kind and code under company A902 all return zero rows.
                Assert.Equal(0, title("A901", "VACTD_CD_", "02").Rows.Count);
                Assert.Equal(0, title("A901", "CTRL_CD_", "99").Rows.Count);
                Assert.Equal(0, title("A902", "CTRL_CD_", "01").Rows.Count);
            });
            FrameRun.Sql("DELETE FROM SYS_CTRL_TITLE WHERE CO_CD = 'A901'");
        }

        [Fact]
        public void J21_Menus_TargetListHoldsUserReportPages_CopyGoesUnderTheTargetsNextSq()
        {
            FrameRun.Sql("DELETE FROM SYS_MENU WHERE MENU_CD = 'SYZ9A05'");
            FrameRun.Clear("SYZ9A05");
            FrameRun.Clear("SYZ9A06");
            // Registers SYZ9A05 as a menu of module S under parent S100 with page code SYZ9000,
            // which places it in the target list.
            FrameRun.Sql("INSERT INTO SYS_MENU VALUES ('SYZ9A05', 'S', 'A시험보고서', 'P', 'S100', 99, 'SYZ9000')");
            FrameRun.AddDefinition("SYZ9A05", "t1", "SELECT 1");
            FrameRun.AddDefinition("SYZ9A05", "t2", "SELECT 1");
            FrameRun.AddDefinition("SYZ9A06", "x", "SELECT 0");
            // Keeps the SQ that AddDefinition returns, so the copy names the second definition of
            // SYZ9A06, not the first.
            int sq = FrameRun.AddDefinition("SYZ9A06", "복사원본", "SELECT 2 AS B", remark: "원본비고");
            try
            {
                Host(() =>
                {
                    DataTable menus = (DataTable)Call("USP_SYZ9000_TARGET_MENU_SELECT", "KOR");
                    // Single fails if the page is missing or listed twice.
                    DataRow mine = menus.Select("MENU_CD = 'SYZ9A05'").Single();
                    Assert.Equal("시스템관리", mine["MODULE_NM"]);
                    Assert.Equal("A시험보고서", mine["MENU_NM"]);
                    // The list also holds AYZ9000 once, while ACL0100 and S100 are absent.
                    Assert.Single(menus.Select("MENU_CD = 'AYZ9000'"));
                    Assert.Empty(menus.Select("MENU_CD IN ('ACL0100', 'S100')"));

                    // Copies the chosen definition of SYZ9A06 to SYZ9A05 for company 1000 and
                    // returns the new row; SYZ9A05 already has SQ 1 and 2, so the copy gets 3.
                    DataTable copied = (DataTable)Call("USP_SYZ9000_MAIN_COPY", "KOR", "1000", "SYZ9A06", (decimal)sq, "SYZ9A05");
                    Assert.Equal(3, Convert.ToInt32(copied.Rows[0]["SQ"]));
                    DataTable target = Rows("SYZ9A05");
                    Assert.Equal(new[] { 1, 2, 3 }, Sqs(target));
                    Assert.Equal("복사원본", target.Rows[2]["TITLE_NM"]);
                    Assert.Equal("SELECT 2 AS B", target.Rows[2]["QUERY_TX"]);
                    Assert.Equal("원본비고", target.Rows[2]["REMARK_DC"]);
                    // The source page keeps both its rows, so this is a copy, not a move.
                    Assert.Equal(2, Rows("SYZ9A06").Rows.Count);

                    // SQ 99 does not exist on the source page; the call throws and the target
                    // still has 3 rows.
                    Assert.ThrowsAny<Exception>(() => Call("USP_SYZ9000_MAIN_COPY", "KOR", "1000", "SYZ9A06", 99m, "SYZ9A05"));
                    Assert.Equal(3, Rows("SYZ9A05").Rows.Count);
                });
            }
            finally
            {
                FrameRun.Sql("DELETE FROM SYS_MENU WHERE MENU_CD = 'SYZ9A05'");
                FrameRun.Clear("SYZ9A05");
                FrameRun.Clear("SYZ9A06");
            }
        }

        static void CleanMenus()
        {
            // Definitions are deleted first because the subquery finds the pages through SYS_MENU
            // rows that the next statement removes.
            FrameRun.Sql("DELETE FROM SYZ9000 WHERE MENU_CD IN (SELECT MENU_CD FROM SYS_MENU WHERE PARENT_CD = 'SYZ9A10' AND MENU_CD <> 'SYZ9A11')");
            FrameRun.Sql("DELETE FROM SYS_MENU WHERE PARENT_CD = 'SYZ9A10' OR MENU_CD = 'SYZ9A10'");
            // SYZ9A07 is the source page of the copy and has no SYS_MENU row.
            FrameRun.Clear("SYZ9A07");
        }

        [Fact]
        public void J16_BehindLicence_FolderPositionsListed_CopyToMenuCreatesThePageWithTheDefinition()
        {
            CleanMenus();
            // Folder SYZ9A10 of module H (no parent, position 9) holds one page, SYZ9A11, at
            // position 1.
            FrameRun.Sql("INSERT INTO SYS_MENU VALUES ('SYZ9A10', 'H', 'A시험폴더', 'F', NULL, 9, NULL), ('SYZ9A11', 'H', 'A기존메뉴', 'P', 'SYZ9A10', 1, 'SYZ9A11')");
            int sq = FrameRun.AddDefinition("SYZ9A07", "메뉴로", "SELECT 3 AS C", remark: "메뉴비고");
            try
            {
                Host(() =>
                {
                    // With the filter "H|", every returned row is of module H.
                    DataTable pos = (DataTable)Call("USP_SYZ9000_TARGET_MENU_POS_SELECT", "KOR", "H|");
                    Assert.All(pos.Rows.Cast<DataRow>(), r => Assert.Equal("H", r["MODULE_CD"]));
                    // A folder with one child lists positions 1 and 2: before the existing page
                    // and after it.
                    DataRow[] mine = pos.Select("MENU_CD = 'SYZ9A10'", "MENU_POS");
                    Assert.Equal(new[] { 1, 2 }, mine.Select(r => Convert.ToInt32(r["MENU_POS"])).ToArray());
                    // The label at position 1 contains the name of the page currently in that
                    // spot.
                    Assert.Contains("A기존메뉴", mine[0]["MENU_NM"].ToString());
                    Assert.Equal("인사관리", mine[0]["MODULE_NM"]);
                    Assert.Single(pos.Select("MENU_CD = 'H100'"));
                    // Under the filter "A|", the H folder does not appear.
                    Assert.Empty(((DataTable)Call("USP_SYZ9000_TARGET_MENU_POS_SELECT", "KOR", "A|")).Select("MENU_CD = 'SYZ9A10'"));

                    // As the page: the picked row's module, folder and position (text).
                    DataTable made = (DataTable)Call("USP_SYZ9000_MAIN_COPY_TO_MENU", "KOR", "1000", "SYZ9A07", (decimal)sq,
                        mine[0]["MODULE_CD"].ToString(), mine[0]["MENU_CD"].ToString(), mine[0]["MENU_POS"].ToString());
                    string code = made.Rows[0]["MENU_CD"].ToString();
                    // The new page code is the module letter, then YZ9 and three digits.
                    Assert.Matches("^HYZ9[0-9]{3}$", code);
                    DataTable menu = FrameRun.Sql("SELECT MENU_CD, MODULE_CD, MENU_NM, MENU_FG, MENU_POS, PAGE_CD FROM SYS_MENU WHERE PARENT_CD = 'SYZ9A10' ORDER BY MENU_POS");
                    // Inserting at position 1 pushes SYZ9A11 to 2. The new menu is a page (P) with
                    // PAGE_CD SYZ9000, named after the definition's title.
                    Assert.Equal(new[] { code, "SYZ9A11" }, menu.Rows.Cast<DataRow>().Select(r => r["MENU_CD"].ToString()).ToArray());
                    Assert.Equal(new[] { 1, 2 }, menu.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["MENU_POS"])).ToArray());
                    Assert.Equal("메뉴로", menu.Rows[0]["MENU_NM"]);
                    Assert.Equal("P", menu.Rows[0]["MENU_FG"]);
                    Assert.Equal("SYZ9000", menu.Rows[0]["PAGE_CD"]);
                    // The new page's only definition is the copy, at SQ 1, with query and remark
                    // carried over.
                    DataTable def = Rows(code);
                    Assert.Equal(new[] { 1 }, Sqs(def));
                    Assert.Equal("SELECT 3 AS C", def.Rows[0]["QUERY_TX"]);
                    Assert.Equal("메뉴비고", def.Rows[0]["REMARK_DC"]);

                    // A second one gets the next code of the module and goes last when the position is empty.
                    string code2 = ((DataTable)Call("USP_SYZ9000_MAIN_COPY_TO_MENU", "KOR", "1000", "SYZ9A07", (decimal)sq, "H", "SYZ9A10", ""))
                        .Rows[0]["MENU_CD"].ToString();
                    // The three-digit number grows by one per created page; with an empty position
                    // the page goes after the two existing children, at 3.
                    Assert.Equal(int.Parse(code.Substring(4)) + 1, int.Parse(code2.Substring(4)));
                    Assert.Equal(3, Convert.ToInt32(FrameRun.Sql("SELECT MENU_POS FROM SYS_MENU WHERE MENU_CD = @p0", code2).Rows[0][0]));
                });
            }
            finally { CleanMenus(); }
        }

        static DataTable Balance(string divs, string acctFrom, string acctTo, string accts, string trFrom = "", string trTo = "", string dtTo = "", string grpFrom = "", string grpTo = "")
        {
            // Company A901, 10m and 20240301 are fixed for every call. The tests show rows dated
            // before 20240301 feeding BASE_AM, later rows feeding DR_AM and CR_AM, and the GISU 9
            // row never counting.
            return (DataTable)Call("USP_SYZ9000_BY_BALANCE_SELECT_DZS30883", "KOR", "A901", divs, 10m, "20240301", "1", "2",
                acctFrom, acctTo, accts, trFrom, trTo, "", dtTo, grpFrom, grpTo, "1");
        }

        static string Sums(DataTable dt)
        {
            // Flattens each row to group/account:BASE,DR,CR,BAL, joined with ';' in the returned
            // order, so one string checks both the amounts and the row order.
            return string.Join(";", dt.Rows.Cast<DataRow>().Select(r => string.Format("{0}/{1}:{2:0},{3:0},{4:0},{5:0}",
                r["TRGRP_CD"], r["ACCT_CD"], r["BASE_AM"], r["DR_AM"], r["CR_AM"], r["BAL_AM"])));
        }

        [Fact]
        public void J22_BalanceByGroupAndAccount_OpeningBeforeDtFrom_DivisionsAccountsAndBounds()
        {
            FrameRun.Sql("DELETE FROM ACCT_LEDGER WHERE CO_CD = 'A901'");
            // Account 10800 has rows in D1, D2 and D3, before and after 20240301. Account 25100
            // has a debit dated after March. A GISU 9 row dated before the start shows that other
            // years are left out.
            FrameRun.Sql("INSERT INTO ACCT_LEDGER (CO_CD, DIV_CD, GISU, ACCT_CD, ACCT_NM, TR_CD, TRGRP_CD, TRGRP_NM, FILL_DT, DR_AM, CR_AM) VALUES " +
                "('A901','D1',10,'10800','외상매출금','T01','G1','그룹1','20240110',1000,0), ('A901','D1',10,'10800','외상매출금','T01','G1','그룹1','20240305',0,300)," +
                "('A901','D2',10,'10800','외상매출금','T02','G1','그룹1','20240215',0,200), ('A901','D2',10,'10800','외상매출금','T02','G1','그룹1','20240320',500,0)," +
                "('A901','D3',10,'10800','외상매출금','T01','G1','그룹1','20240310',7000,0), ('A901','D1',10,'25100','외상매입금','T03','G2','그룹2','20240120',0,800)," +
                "('A901','D1',10,'25100','외상매입금','T03','G2','그룹2','20240401',100,0), ('A901','D1',10,'40100','매출','T03','G2','그룹2','20240315',60,0)," +
                "('A901','D1',9,'10800','외상매출금','T01','G1','그룹1','20231215',9000,0)");
            try
            {
                Host(() =>
                {
                    DataTable dt = Balance("D1|D2", "10800", "25100", "");
                    // D1|D2 with accounts 10800..25100. For 10800: base 1000-200=800, DR 500, CR
                    // 300, balance 800+500-300=1000. For 25100: base -800, and with no end date
                    // the 20240401 DR of 100 counts, so the balance is -700. D3's 7000 and account
                    // 40100 are excluded.
                    Assert.Equal("G1/10800:800,500,300,1000;G2/25100:-800,100,0,-700", Sums(dt));
                    Assert.Equal("외상매출금", dt.Rows[0]["ACCT_NM"]);
                    Assert.Equal("그룹1", dt.Rows[0]["TRGRP_NM"]);
                    // An empty division list takes all divisions, so D3's 7000 lifts 10800's DR to
                    // 7500 and its balance to 8000; an account list alone keeps only those
                    // accounts, dropping 25100.
                    Assert.Equal("G1/10800:800,7500,300,8000;G2/40100:0,60,0,60", Sums(Balance("", "", "", "10800|40100")));
                    Assert.Equal("G1/10800:800,7500,300,8000;G2/25100:-800,100,0,-700;G2/40100:0,60,0,60", Sums(Balance("", "", "", "")));
                    // Partner T02 only, ending 20240331: base -200 from the D2 credit, DR 500,
                    // balance 300.
                    Assert.Equal("G1/10800:-200,500,0,300", Sums(Balance("D1|D2", "", "", "", "T02", "T02", "20240331", "G1", "G1")));
                    // The end date 20240331 drops 25100's DR of 100 dated 20240401, leaving -800
                    // throughout.
                    Assert.Equal("G2/25100:-800,0,0,-800", Sums(Balance("D1", "20000", "30000", "", dtTo: "20240331")));
                    // The range and the list are combined: 25100 comes from the range and 40100
                    // from the list.
                    Assert.Equal("G2/25100:-800,100,0,-700;G2/40100:0,60,0,60", Sums(Balance("D1", "25100", "25100", "40100")));
                });
            }
            finally { FrameRun.Sql("DELETE FROM ACCT_LEDGER WHERE CO_CD = 'A901'"); }
        }

        [Fact]
        public void J23_LeaseUnitPrice_SetsUmAndAmOnTheItemsRowsOfDivisionAndPeriodOnly()
        {
            FrameRun.Sql("DELETE FROM LISUHG_D WHERE CO_CD = 'A901'");
            FrameRun.Sql("DELETE FROM LRCVHG_D WHERE CO_CD = 'A901'");
            // Only I1-1 and I1-2 match division D1, period 20240301..20240331 and item ITEMA; I1-3
            // differs in item, I2-1 in division and I3-1 in date.
            FrameRun.Sql("INSERT INTO LISUHG_D VALUES ('A901','I1',1,'D1','20240301','ITEMA',10,100,1000), ('A901','I1',2,'D1','20240331','ITEMA',3,100,300)," +
                "('A901','I1',3,'D1','20240315','ITEMB',2,100,200), ('A901','I2',1,'D2','20240315','ITEMA',5,100,500), ('A901','I3',1,'D1','20240401','ITEMA',1,100,100)");
            FrameRun.Sql("INSERT INTO LRCVHG_D VALUES ('A901','R1',1,'D1','20240310','ITEMA',4,100,400), ('A901','R2',1,'D1','20240229','ITEMA',6,100,600)");
            try
            {
                // Sets unit price 1500 on matching rows of both tables; the amounts below show AM
                // recomputed as quantity times price.
                Host(() => Call("USP_SYZ9000_4_LISUHG_D_LRCVHG_D_UPDATE", "KOR", "A901", "D1", "20240301", "20240331", "ITEMA", 1500m));
                // Orders by the second and third columns and prints them as key and line before UM
                // and AM.
                Func<string, string> rows = table => string.Join(";", FrameRun.Sql("SELECT * FROM " + table + " WHERE CO_CD = 'A901' ORDER BY 2, 3")
                    .Rows.Cast<DataRow>().Select(r => string.Format("{0}-{1}:{2:0},{3:0}", r[1], r[2], r["UM"], r["AM"])));
                // 10*1500=15000 and 3*1500=4500, and the 20240331 row shows that the end date is
                // inclusive; the other rows keep 100 and their amounts.
                Assert.Equal("I1-1:1500,15000;I1-2:1500,4500;I1-3:100,200;I2-1:100,500;I3-1:100,100", rows("LISUHG_D"));
                // R1, dated 20240310, gets 4*1500=6000; R2, dated 20240229, is before the start
                // and keeps 600.
                Assert.Equal("R1-1:1500,6000;R2-1:100,600", rows("LRCVHG_D"));
            }
            finally
            {
                FrameRun.Sql("DELETE FROM LISUHG_D WHERE CO_CD = 'A901'");
                FrameRun.Sql("DELETE FROM LRCVHG_D WHERE CO_CD = 'A901'");
            }
        }
    }
}
