/*
 * Drives the definition-keeping page end to end through FrameRun. Each test clears its own menu
 * code, seeds SYZ9000 rows with AddDefinition and opens the page. Handlers for the password, SQL,
 * settings, file and message windows are queued before the toolbar press that opens them.
 * Afterwards the test checks the grid, the rows left in SYZ9000 and SYS_MENU, and files under
 * Print\KOR. Each test uses its own menu code, SYZ9C01 to SYZ9C06, so the rows one test seeds and
 * checks are apart from the others'. The helpers at the end find controls by name, press keys and
 * fill in the open-file dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Selneza.Asp.Windows.BpControls;
using Selneza.Asp.Windows.OneControls.FlexGrids;
using Xunit;

namespace SelnezaTests
{
    /// <summary>Keeping definitions: the SQL dialog (J10), delete (J11), copy (J15), create menu (J16).</summary>
    public class DefinitionTests
    {
        /// <summary>
        /// The tests look for this with Contains, so the message box may show more text around it.
        /// </summary>
        const string Wrong = "'SYSTEM'의 암호와 일치하지 않습니다.";

        [Fact]
        public void J10_SqlDialog_EditsTheDefinitionAndANewOne_SavesThemAndAddsAnEmptyRow()
        {
            FrameRun.Clear("SYZ9C01");
            // sq1 is the SQ this seeded row got; the saved row must keep it both as SQ and as
            // PRINT_NO, while the definition added in the dialog is expected to become SQ 3, after
            // the two seeded here.
            int sq1 = FrameRun.AddDefinition("SYZ9C01", "매출현황", ":SQL_BEGIN SELECT 1 AS A :SQL_END", remark: "월별");
            FrameRun.AddDefinition("SYZ9C01", "재고현황", ":SQL_BEGIN SELECT 2 AS B :SQL_END");
            FrameRun.Run("SYZ9C01", "S", run =>
            {
                FlexGrid list = run.Find<FlexGrid>("_flexMain");
                // Selecting the first data row makes the SQL dialog open on that definition
                // instead of on the empty row at the end, which is where the next test, selecting
                // nothing, finds it.
                list.Select(list.Rows.Fixed, "TITLE_NM", true);
                // Handlers are queued in the order the windows are expected: password, SQL dialog,
                // print settings, then the open-file dialog that the settings window's browse
                // button brings up.
                run.Expect(p => { Text(p, "l_TextPassword").Text = "system1"; FrameRun.Click(p, "buttonOK"); });
                run.Expect(d =>
                {
                    Assert.Equal("SYZ9000_SQL_Dlg", d.Name);
                    // The buttons of the top row, scaled with the dialog, show their captions (dark pixels inside the border).
                    Control row = FrameRun.In<Control>(d, "oneGridItem1");
                    System.Drawing.Bitmap shot = FrameRun.OnScreen(row);
                    // A button counts as showing its caption when some pixel at least 4 pixels
                    // inside its edges has brightness under 0.4; for a 75x23 button that scans 67
                    // columns from Left+4 and 15 rows from Top+4 of the row's screenshot, and
                    // b.Name names the failing button.
                    foreach (Button b in row.Controls.OfType<Button>())
                        Assert.True(Enumerable.Range(b.Left + 4, b.Width - 8).Any(x => Enumerable.Range(b.Top + 4, b.Height - 8).Any(y => shot.GetPixel(x, y).GetBrightness() < 0.4)), b.Name);
                    Assert.Equal("매출현황", Text(d, "oTitle").Text);
                    Assert.Equal("월별", Text(d, "oREMARK_DC").Text);
                    Assert.Equal(":SQL_BEGIN SELECT 1 AS A :SQL_END", FrameRun.In<TextBox>(d, "textQUERY").Text);
                    // These edits to the first definition must survive moving to another row: the
                    // check after Run finds them saved by buttonOK.
                    Text(d, "oTitle").Text = "매출현황2";
                    Text(d, "oREMARK_DC").Text = "일별";
                    FrameRun.In<TextBox>(d, "textQUERY").Text = "SELECT 3 AS C";
                    // Opens the print settings window, answered by the third queued handler while
                    // this click runs.
                    FrameRun.Click(d, "buttonPrint_Setting");
                    // buttonLast lands on the empty row after the definitions, so the query typed
                    // next becomes a new definition with no title.
                    FrameRun.Click(d, "buttonLast");
                    Assert.Equal("", Text(d, "oTitle").Text);
                    FrameRun.In<TextBox>(d, "textQUERY").Text = "SELECT 4 AS D";
                    FrameRun.Click(d, "buttonOK");
                });
                run.Expect(s =>
                {
                    // The list count field starts disabled and is expected to become enabled only
                    // after Ctrl+R in the layout file box.
                    Assert.False(FrameRun.In<L_CurrencyText>(s, "oLISTCOUNT").Enabled);
                    FrameRun.In<L_Combo>(s, "oORIENT").AControl.SelectedIndex = 0;
                    // The first button inside oFILE_RDS opens the file dialog answered by
                    // PickFile; the box then holds just the file name, without the Print\KOR
                    // folder.
                    FrameRun.In<Control>(s, "oFILE_RDS").Controls.OfType<Button>().First().PerformClick();
                    Assert.Equal("SYZ9C01.rdf", Text(s, "oFILE_RDS").Text);
                    Key(Text(s, "oFILE_RDS"), Keys.Control | Keys.R);
                    Assert.True(FrameRun.In<L_CurrencyText>(s, "oLISTCOUNT").Enabled);
                    FrameRun.In<L_CurrencyText>(s, "oLISTCOUNT").AControl.Text = "40";
                    FrameRun.In<L_CurrencyText>(s, "oLISTHEIGHT").AControl.Text = "12";
                    FrameRun.Click(s, "buttonOK");
                });
                run.Expect(f => PickFile(f, "SYZ9C01.rdf"));
                // This one press opens the whole chain of windows above; Pending of 0 afterwards
                // means every queued handler was used.
                run.Toolbar("buttonOpen_SQL_Dlg");
                Assert.Equal(0, run.Pending);
                // Fixed + 4: the two seeded definitions, the new one saved as SQ 3, and a fresh
                // empty row after it, whose TITLE_NM is DBNull.
                Assert.Equal(list.Rows.Fixed + 4, list.Rows.Count);
                Assert.Equal(DBNull.Value, list[list.Rows.Count - 1, "TITLE_NM"]);
                Assert.Equal(3, Convert.ToInt32(list[list.Rows.Count - 2, "SQ"]));
                Assert.Equal(3, Convert.ToInt32(list[list.Rows.Count - 2, "PRINT_NO"]));
            });
            DataTable db = FrameRun.Sql("SELECT SQ, TITLE_NM, TITLE_NMK, REMARK_DC, QUERY_TX, ORIENT, FILE_RDS, LISTCOUNT, LISTHEIGHT, PRINT_NO FROM SYZ9000 WHERE CO_CD = '1000' AND MENU_CD = 'SYZ9C01' ORDER BY SQ");
            Assert.Equal(3, db.Rows.Count);
            // The edited first row: TITLE_NM has the new title while TITLE_NMK keeps the seeded
            // one, ORIENT "1" follows from index 0 of oORIENT, FILE_RDS is the bare name, 40 and
            // 12 are the typed list count and height, and PRINT_NO equals SQ.
            Assert.Equal(new object[] { sq1, "매출현황2", "매출현황", "일별", "SELECT 3 AS C", "1", "SYZ9C01.rdf", 40, 12, sq1 }, db.Rows[0].ItemArray.Select(Plain));
            // The new row gets defaults, since settings were only changed on the first row:
            // "TITLE" in both name columns, ORIENT "2", no layout file, count and height 0, and
            // PRINT_NO equal to its SQ 3.
            Assert.Equal(new object[] { 3, "TITLE", "TITLE", DBNull.Value, "SELECT 4 AS D", "2", DBNull.Value, 0, 0, 3 }, db.Rows[2].ItemArray.Select(Plain));
        }

        [Fact]
        public void J10_SqlDialog_NavigationStopsAtTheFirstAndLastDefinition_EditsKept_CancelSavesNothing()
        {
            FrameRun.Clear("SYZ9C02");
            FrameRun.AddDefinition("SYZ9C02", "첫째", "SELECT 1");
            FrameRun.AddDefinition("SYZ9C02", "둘째", "SELECT 2");
            FrameRun.Run("SYZ9C02", "S", run =>
            {
                run.Expect(p => { Text(p, "l_TextPassword").Text = "system1"; FrameRun.Click(p, "buttonOK"); });
                run.Expect(d =>
                {
                    // Opened on the page's current row: the empty row after the last definition.
                    Assert.Equal("", Text(d, "oTitle").Text);
                    // Buttons lists First, Prev, Next, Last in that order; on the empty last row
                    // only First and Prev are enabled.
                    Assert.Equal(new[] { true, true, false, false }, Buttons(d));
                    FrameRun.Click(d, "buttonFirst");
                    Assert.Equal("첫째", Text(d, "oTitle").Text);
                    Assert.Equal("SELECT 1", FrameRun.In<TextBox>(d, "textQUERY").Text);
                    Assert.Equal(new[] { false, false, true, true }, Buttons(d));
                    Text(d, "oTitle").Text = "첫째 고침";
                    FrameRun.In<TextBox>(d, "textQUERY").Text = "SELECT 11";
                    FrameRun.Click(d, "buttonNext");
                    Assert.Equal("둘째", Text(d, "oTitle").Text);
                    // Between the two definitions all four buttons are enabled.
                    Assert.Equal(new[] { true, true, true, true }, Buttons(d));
                    FrameRun.Click(d, "buttonPrev");
                    // Moving back shows the edited title and query, so edits stay with their row
                    // while navigating.
                    Assert.Equal("첫째 고침", Text(d, "oTitle").Text);
                    Assert.Equal("SELECT 11", FrameRun.In<TextBox>(d, "textQUERY").Text);
                    Assert.Equal(new[] { false, false, true, true }, Buttons(d));
                    // Last goes to the empty row again, not to the second definition, as the
                    // button states show.
                    FrameRun.Click(d, "buttonLast");
                    Assert.Equal(new[] { true, true, false, false }, Buttons(d));
                    FrameRun.Click(d, "buttonCancel");
                });
                run.Toolbar("buttonOpen_SQL_Dlg");
                Assert.Equal(0, run.Pending);
            });
            // After Cancel the first row still has its seeded title and query, so the edits made
            // in the dialog were not written.
            Assert.Equal(new object[] { "첫째", "SELECT 1" }, FrameRun.Sql("SELECT TITLE_NM, QUERY_TX FROM SYZ9000 WHERE MENU_CD = 'SYZ9C02' ORDER BY SQ").Rows[0].ItemArray);
        }

        [Fact]
        public void J10_J11_Password_AWrongOneSaysSoAndStays_CancelOrNoChangeNothing()
        {
            FrameRun.Clear("SYZ9C03");
            FrameRun.AddDefinition("SYZ9C03", "보고서", "SELECT 1");
            FrameRun.Run("SYZ9C03", "S", run =>
            {
                FlexGrid list = run.Find<FlexGrid>("_flexMain");
                list.Select(list.Rows.Fixed, "TITLE_NM", true);
                string message = null;
                run.Expect(p =>
                {
                    // A wrong password: the window stays visible after OK, and only buttonCancel
                    // closes it.
                    Text(p, "l_TextPassword").Text = "system2";
                    FrameRun.Click(p, "buttonOK");
                    Assert.True(p.Visible);
                    FrameRun.Click(p, "buttonCancel");
                });
                run.ExpectMessage(DialogResult.OK, text => message = text);
                run.Toolbar("buttonOpen_SQL_Dlg");
                Assert.Contains(Wrong, message);

                // Cancelling the password for delete ends the action without a confirmation, so no
                // message box is queued for this press.
                run.Expect(p => FrameRun.Click(p, "buttonCancel"));
                run.Toolbar("btnDelete");
                run.Expect(p => { Text(p, "l_TextPassword").Text = "system1"; FrameRun.Click(p, "buttonOK"); });
                // With the right password the delete confirmation appears and is answered No.
                run.ExpectMessage(DialogResult.No, text => message = text);
                run.Toolbar("btnDelete");
                Assert.Contains("선택된 보고서를 삭제하시겠습니까?", message);
                Assert.Equal(0, run.Pending);
                // Fixed + 2 is the one definition plus the empty row, so nothing was deleted; the
                // database check after Run agrees.
                Assert.Equal(list.Rows.Fixed + 2, list.Rows.Count);
            });
            Assert.Equal(1, FrameRun.Sql("SELECT * FROM SYZ9000 WHERE MENU_CD = 'SYZ9C03'").Rows.Count);
        }

        [Fact]
        public void J11_Delete_RemovesTheDefinitionItsGridLayoutsAndItsPrintLayouts()
        {
            FrameRun.Clear("SYZ9C04");
            FrameRun.AddDefinition("SYZ9C04", "남길것", "SELECT 1");
            FrameRun.AddDefinition("SYZ9C04", "지울것", "SELECT 2");
            // Moves the second definition to SQ 941, so its layout files and grid names carry 941
            // while the first stays SQ 1.
            FrameRun.Sql("UPDATE SYZ9000 SET SQ = 941 WHERE MENU_CD = 'SYZ9C04' AND SQ = 2");
            string print = null;
            string[] gone = { "SYZ9SYZ_9410.rdf", "Def/SYZ9SYZ_9410.rdf", "User/SYZ9SYZ_94101.rdf" };
            string kept = "SYZ9SYZ_0010.rdf";
            Selneza.Asp.Windows.Base.Style.SFStyle style = null;
            FrameRun.Run("SYZ9C04", "S", run =>
            {
                // The layouts this definition (SQ 941) and another (SQ 1) left in the exe's folder.
                print = System.IO.Path.Combine(Selneza.Asp.Windows.Base.IGlobal.InfoSys.ExecuteDir, "Print", "KOR");
                // File.WriteAllText creates no folders, so the Def and User folders under
                // Print\KOR must already exist.
                foreach (string f in gone.Concat(new[] { kept })) System.IO.File.WriteAllText(System.IO.Path.Combine(print, f), "layout");
                style = Selneza.Asp.Windows.Base.IGlobal.SFStyleList.GetSFStyle("SYZ9000");
                // Widths are saved for both grids of SQ 941 and one of SQ 1 before the delete, so
                // the style file holds all three names until the page removes the 941 ones.
                foreach (string g in new[] { "_flexH_SYZ9C04_941", "_flexD_SYZ9C04_941", "_flexH_SYZ9C04_1" }) style.SFFlexList.SetWidths(g, new[] { 20, 80 });
                style.Save();
                FlexGrid list = run.Find<FlexGrid>("_flexMain");
                // Fixed + 1 selects the second row, "지울것"; after the delete "남길것" is left as the
                // first row.
                list.Select(list.Rows.Fixed + 1, "TITLE_NM", true);
                string message = null;
                run.Expect(p => { Text(p, "l_TextPassword").Text = "system1"; FrameRun.Click(p, "buttonOK"); });
                run.ExpectMessage(DialogResult.Yes, text => message = text);
                run.Toolbar("btnDelete");
                Assert.Contains("선택된 보고서를 삭제하시겠습니까?", message);
                Assert.Equal(list.Rows.Fixed + 2, list.Rows.Count);
                Assert.Equal("남길것", list[list.Rows.Fixed, "TITLE_NM"]);
            });
            Assert.Equal(new object[] { 1 }, FrameRun.Sql("SELECT SQ FROM SYZ9000 WHERE MENU_CD = 'SYZ9C04'").Rows.Cast<DataRow>().Select(r => Plain(r[0])));
            foreach (string f in gone) Assert.False(System.IO.File.Exists(System.IO.Path.Combine(print, f)), f);
            Assert.True(System.IO.File.Exists(System.IO.Path.Combine(print, kept)));
            // print and style are set inside Run so these checks can use them afterwards; the
            // saved style must have lost every _SYZ9C04_941 name but kept the SQ 1 one.
            string saved = System.IO.File.ReadAllText(style.FilePath);
            Assert.DoesNotContain("_SYZ9C04_941", saved);
            Assert.Contains("_flexH_SYZ9C04_1", saved);
        }

        [Fact]
        public void J15_Copy_AfterASearchCopiesTheDefinitionToThePickedUserReportMenu()
        {
            FrameRun.Clear("SYZ9C05");
            // Copies left by earlier runs are removed first because the check after Run expects
            // exactly one copied row; the seeded title starts with SYZ9C, so it falls under this
            // LIKE.
            FrameRun.Sql("DELETE FROM SYZ9000 WHERE MENU_CD IN ('AYZ9000', 'LYZ9000') AND TITLE_NM LIKE 'SYZ9C%'");
            FrameRun.AddDefinition("SYZ9C05", "SYZ9C05 복사본", ":SQL_BEGIN SELECT 1 AS A :SQL_END", remark: "복사할것");
            FrameRun.Run("SYZ9C05", "S", run =>
            {
                ToolStripItem copy = run.Find<ToolStrip>("toolBar").Items["buttonCOPY"];
                FlexGrid list = run.Find<FlexGrid>("_flexMain");
                list.Select(list.Rows.Fixed, "TITLE_NM", true);
                // Copy stays disabled until a search has been done.
                Assert.False(copy.Enabled);
                run.Toolbar("btnSearch");
                string message = null, menus = null;
                run.Expect(f =>
                {
                    ListView menuList = FrameRun.In<ListView>(f, "list");
                    // menus joins the second column of every listed menu with "|", so a later
                    // Contains can check that the other user report menu was offered too.
                    menus = string.Join("|", menuList.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
                    // Picks the menu that the check after Run reads back as AYZ9000.
                    menuList.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "회계 사용자정의보고서").Selected = true;
                    FrameRun.Click(f, "btnOK");
                });
                run.ExpectMessage(DialogResult.OK, text => message = text);
                run.Toolbar("buttonCOPY");
                Assert.Equal(0, run.Pending);
                Assert.Contains("해당 사용자정의보고서로 복사되었습니다.", message);
                Assert.Contains("물류 사용자정의보고서", menus);
            });
            DataTable copied = FrameRun.Sql("SELECT CO_CD, QUERY_TX, REMARK_DC FROM SYZ9000 WHERE MENU_CD = 'AYZ9000' AND TITLE_NM = 'SYZ9C05 복사본'");
            // The copy keeps company 1000, the query and the remark.
            Assert.Equal(new object[] { "1000", ":SQL_BEGIN SELECT 1 AS A :SQL_END", "복사할것" }, copied.Rows.Cast<DataRow>().Single().ItemArray);
            // Nothing went to LYZ9000, the menu that was offered but not picked.
            Assert.Equal(0, FrameRun.Sql("SELECT * FROM SYZ9000 WHERE MENU_CD = 'LYZ9000' AND TITLE_NM LIKE 'SYZ9C%'").Rows.Count);
        }

        [Fact]
        public void J16_CreateMenu_StopsAtTheLicenceCheck_AndTheCopyButtonsAreModuleSOnly()
        {
            FrameRun.Clear("SYZ9C06");
            FrameRun.AddDefinition("SYZ9C06", "메뉴로", ":SQL_BEGIN SELECT 1 AS A :SQL_END");
            // The SYS_MENU row count before the run; creating a menu must leave it unchanged.
            object menus = FrameRun.Sql("SELECT COUNT(*) FROM SYS_MENU").Rows[0][0];
            FrameRun.Run("SYZ9C06", "S", run =>
            {
                FlexGrid list = run.Find<FlexGrid>("_flexMain");
                list.Select(list.Rows.Fixed, "TITLE_NM", true);
                run.Toolbar("btnSearch");
                run.Toolbar("buttonCOPY_TO_MENU");
                // DoEvents handles window messages still pending from the press before the
                // callback returns.
                Application.DoEvents();
            });
            Assert.Equal(menus, FrameRun.Sql("SELECT COUNT(*) FROM SYS_MENU").Rows[0][0]);
            Assert.Equal(1, FrameRun.Sql("SELECT * FROM SYZ9000 WHERE TITLE_NM = '메뉴로'").Rows.Count);
            // Run again with "A": here both copy buttons are not Available, while the SQL dialog
            // button still is.
            FrameRun.Run("SYZ9C06", "A", run =>
            {
                ToolStrip bar = run.Find<ToolStrip>("toolBar");
                Assert.False(bar.Items["buttonCOPY"].Available);
                Assert.False(bar.Items["buttonCOPY_TO_MENU"].Available);
                Assert.True(bar.Items["buttonOpen_SQL_Dlg"].Available);
            });
        }

        static bool[] Buttons(Form d)
        {
            return new[] { "buttonFirst", "buttonPrev", "buttonNext", "buttonLast" }.Select(b => FrameRun.In<Control>(d, b).Enabled).ToArray();
        }

        /// <summary>
        /// Integer columns may come back as long; turning long and int into int lets rows compare
        /// with int literals, e.g. 941L becomes 941, while strings and DBNull pass through
        /// unchanged.
        /// </summary>
        static object Plain(object v) { return v is long || v is int ? (object)Convert.ToInt32(v) : v; }

        /// <summary>Presses key (with its modifiers) in control, as the keyboard would deliver it.</summary>
        static void Key(Control control, Keys key)
        {
            // Reading control.Handle creates the window handle if needed; PreProcessMessage runs
            // the command-key handling of the control and its parents, so a shortcut such as
            // Ctrl+R reaches it without a real keyboard.
            Message m = Message.Create(control.Handle, 0x100, (IntPtr)(int)key, IntPtr.Zero);
            control.PreProcessMessage(ref m);
        }

        static TextBox Text(Control root, string name)
        {
            // The named field is an L_Text wrapper; its AControl is the TextBox the tests read and
            // type into.
            return FrameRun.In<L_Text>(root, name).AControl;
        }

        /// <summary>Answers the open-file dialog with a file of the print folder.</summary>
        static void PickFile(Form dialog, string name)
        {
            // An empty file of that name is created in Print\KOR first, so the name typed below
            // refers to a file that exists.
            string dir = System.IO.Path.Combine(Selneza.Asp.Windows.Base.IGlobal.InfoSys.ExecuteDir, "Print", "KOR");
            System.IO.File.WriteAllText(System.IO.Path.Combine(dir, name), "");
            // The last control whose type is exactly ComboBox, subclasses excluded, is taken as
            // the file name box, and the Open button is found by its text.
            Descendants(dialog).OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = name;
            Descendants(dialog).OfType<Button>().First(b => b.Text == "Open").PerformClick();
        }

        /// <summary>
        /// Yields every control below root depth first, each parent before its children; root
        /// itself is not included.
        /// </summary>
        static IEnumerable<Control> Descendants(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (Control d in Descendants(c)) yield return d;
            }
        }
    }
}
