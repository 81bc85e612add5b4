// Test helper: runs the frame with the page on its own STA thread, as start.sh does, and answers
// the modal windows that a step opens as a user would (from a timer started before the step).
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MySqlConnector;
using Selneza.Asp.BL.Base;
using Selneza.Asp.Pages.Sys;
using Selneza.Frame;
using Xunit;

namespace SelnezaTests
{
    public sealed class FrameRun
    {
        readonly Queue<Action<Form>> _answers = new Queue<Action<Form>>();
        readonly List<string> _unexpected = new List<string>();
        readonly HashSet<Form> _answered = new HashSet<Form>();

        public FrameForm Frame { get; private set; }
        public SYZ9000 Page { get { return (SYZ9000)Frame.Page; } }

        /// <summary>Opens the frame for the page code and module, runs body on its UI thread once
        /// the page is shown, closes it, and fails on body's error or an unexpected modal window.</summary>
        public static void Run(string pageCode, string module, Action<FrameRun> body)
        {
            FrameRun run = new FrameRun();
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    run.Frame = new FrameForm(pageCode, module);
                    System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                    timer.Tick += (s, e) => run.AnswerModal();
                    timer.Start();
                    run.Frame.Shown += (s, e) => run.Frame.BeginInvoke((Action)(() =>
                    {
                        try { Application.DoEvents(); body(run); }
                        catch (Exception ex) { error = ex; }
                        finally { timer.Stop(); run.Frame.Close(); }
                    }));
                    Application.Run(run.Frame);
                }
                catch (Exception ex) { error = error ?? ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromMinutes(3)), "the frame did not finish");
            if (error != null) throw new Exception("test step failed: " + error.Message, error);
            Assert.Empty(run._unexpected);
        }

        /// <summary>The next modal window that opens is handed to answer (which must close it).</summary>
        public void Expect(Action<Form> answer) { _answers.Enqueue(answer); }

        public int Pending { get { return _answers.Count; } }

        void AnswerModal()
        {
            Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !_answered.Contains(f));
            if (modal == null) return;
            _answered.Add(modal);
            // Answered outside the timer's tick: an answer may open another modal window.
            Action<Form> answer = _answers.Count > 0 ? _answers.Dequeue()
                : f => { _unexpected.Add(f.Name + ": " + AllText(f)); f.DialogResult = DialogResult.Cancel; f.Close(); };
            modal.BeginInvoke((Action)(() =>
            {
                try { answer(modal); }
                catch (Exception ex) { _unexpected.Add("answering " + modal.Name + " failed: " + ex.Message); modal.Close(); }
            }));
        }

        /// <summary>A control of the frame (or of form) found by name.</summary>
        public T Find<T>(string name, Control root = null) where T : Control
        {
            Control found = (root ?? Frame).Controls.Find(name, true).FirstOrDefault();
            Assert.True(found != null, "no control " + name);
            return (T)found;
        }

        /// <summary>The page's condition control with that label.</summary>
        public T Condition<T>(string label) where T : Selneza.Asp.Windows.BpControls.L_Base
        {
            return Find<Selneza.Asp.Windows.OneControls.OneGrids.OneGrid>("oneCondition").ItemCollection.SelectMany(i => i.Controls.Cast<Control>())
                .OfType<T>().Single(c => c.LabelText == label);
        }

        /// <summary>What the screen shows of the control once its window has painted.</summary>
        public static Bitmap OnScreen(Control c)
        {
            for (int i = 0; i < 50; i++) { Application.DoEvents(); Thread.Sleep(10); }
            Bitmap shot = new Bitmap(c.Width, c.Height);
            using (Graphics g = Graphics.FromImage(shot)) g.CopyFromScreen(c.PointToScreen(Point.Empty), Point.Empty, c.Size);
            return shot;
        }

        public static T In<T>(Control root, string name) where T : Control
        {
            Control found = root.Controls.Find(name, true).FirstOrDefault();
            Assert.True(found != null, "no control " + name + " in " + root.Name);
            return (T)found;
        }

        /// <summary>Clicks a toolbar button (btnSearch, btnDelete, btnPrint, btnClose or a page button).</summary>
        public void Toolbar(string name)
        {
            ToolStripItem item = Find<ToolStrip>("toolBar").Items[name];
            Assert.True(item != null && item.Enabled && item.Available, name + " is not clickable");
            item.PerformClick();
            Application.DoEvents();
        }

        /// <summary>Every text shown in the window (labels, boxes, captions).</summary>
        public static string AllText(Control root)
        {
            // Mono's message box draws its text itself: read it from the box.
            System.Reflection.FieldInfo drawn = root.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            return root.Text + " " + (drawn != null ? drawn.GetValue(root) + " " : "") + string.Join(" ", root.Controls.Cast<Control>().Select(AllText));
        }

        /// <summary>Answers a message box with the given button, keeping its text.</summary>
        public void ExpectMessage(DialogResult answer, Action<string> text = null)
        {
            Expect(f => { if (text != null) text(AllText(f)); f.DialogResult = answer; f.Close(); });
        }

        public static void Click(Form form, string button)
        {
            In<Control>(form, button).Select();
            ((IButtonControl)In<Control>(form, button)).PerformClick();
        }

        /// <summary>Runs SQL against the test database (values bound as @p0, @p1, ...).</summary>
        public static DataTable Sql(string sql, params object[] values)
        {
            using (MySqlConnection cn = new MySqlConnection(BaseDAL.ConnectionString))
            using (MySqlCommand cmd = new MySqlCommand(sql, cn))
            {
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                cn.Open();
                DataTable dt = new DataTable();
                using (MySqlDataReader reader = cmd.ExecuteReader()) dt.Load(reader);
                return dt;
            }
        }

        /// <summary>A fresh definition under pageCode (company 1000 unless given); returns its SQ.</summary>
        public static int AddDefinition(string pageCode, string title, string query, string company = "1000", string remark = null)
        {
            int sq = Convert.ToInt32(Sql("SELECT COALESCE(MAX(SQ), 0) + 1 FROM SYZ9000 WHERE CO_CD = @p0 AND MENU_CD = @p1", company, pageCode).Rows[0][0]);
            Sql("INSERT INTO SYZ9000 (CO_CD, MENU_CD, SQ, TITLE_NM, TITLE_NMK, QUERY_TX, QUERY_TXK, REMARK_DC, PRINT_NO, ORIENT, LEFTMARGIN, TOPMARGIN, PRINT_RATE, LISTCOUNT, LISTHEIGHT, LINEPRINT) " +
                "VALUES (@p0, @p1, @p2, @p3, @p3, @p4, @p4, @p5, @p2, '2', 10, 20, 100, 0, 0, '1')", company, pageCode, sq, title, query, remark);
            return sq;
        }

        /// <summary>Removes every definition of the page code.</summary>
        public static void Clear(string pageCode)
        {
            Sql("DELETE FROM SYZ9000 WHERE MENU_CD = @p0", pageCode);
        }
    }
}
