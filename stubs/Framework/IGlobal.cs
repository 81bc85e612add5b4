// Stand-in for the ERP framework's global state (IGlobal: frame, company, user, system, settings, current page); not the real product.
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Selneza.Asp.Windows.Forms;

namespace Selneza.Asp.Windows.Base
{
    /// <summary>
    /// The host's global state. A class (partial: SFStyleList lives in the grid stand-in), so that
    /// pages reach IGlobal.X through `using Selneza.Asp.Windows.Base;`.
    /// </summary>
    public static partial class IGlobal
    {
        /// <summary>The frame (host window) services a page calls.</summary>
        public static class IMFrame
        {
            /// <summary>The application server object; Invoke calls its Get_/Set_ methods.</summary>
            public static object Server { get; set; }

            /// <summary>The frame's status bar item that shows StatusText (set by the frame).</summary>
            public static ToolStripItem StatusLabel { get; set; }

            /// <summary>The last status bar text.</summary>
            public static string StatusText { get; private set; } = "";

            public static string Dt_TodayShortString => DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture);

            public static string Dt_MonthFirstDayShortString => MonthFirstDay.ToString("yyyyMMdd", CultureInfo.InvariantCulture);

            public static string Dt_MonthEndDayShortString => MonthFirstDay.AddMonths(1).AddDays(-1).ToString("yyyyMMdd", CultureInfo.InvariantCulture);

            static DateTime MonthFirstDay => new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

            /// <summary>
            /// "USP_X" calls the server's public Get_X or Set_X with the arguments converted to its
            /// parameter types; any other text is a query run through USP_SYZ9000_QUERY_SELECT.
            /// </summary>
            public static object Invoke(string name, params object[] args)
            {
                if (!name.StartsWith("USP_", StringComparison.Ordinal))
                    return Invoke("USP_SYZ9000_QUERY_SELECT", GlobalConfig.CApplication.Language, InfoCompany.CompanyCode, name);

                string call = name.Substring(4);
                Type type = Server.GetType();
                MethodInfo method = type.GetMethod("Get_" + call) ?? type.GetMethod("Set_" + call);
                if (method == null)
                    throw new MissingMethodException(type.FullName, "Get_" + call + " / Set_" + call);

                ParameterInfo[] parameters = method.GetParameters();
                args = args ?? new object[0];
                if (args.Length != parameters.Length)
                    throw new TargetParameterCountException(string.Format("{0}: {1} arguments expected, {2} given", name, parameters.Length, args.Length));

                object[] values = new object[args.Length];
                for (int i = 0; i < args.Length; i++)
                    values[i] = ConvertArgument(args[i], parameters[i].ParameterType);

                try
                {
                    return method.Invoke(Server, values);
                }
                catch (TargetInvocationException ex)
                {
                    ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                    throw;
                }
            }

            static object ConvertArgument(object value, Type type)
            {
                if (value == DBNull.Value) value = null;
                TypeCode code = Type.GetTypeCode(type);
                if (code >= TypeCode.SByte && code <= TypeCode.Decimal && (value == null || "".Equals(value)))
                    return Convert.ChangeType(0, type);
                if (value == null || type.IsInstanceOfType(value)) return value;
                return Convert.ChangeType(value, type);
            }

            public static DialogResult ShowMsg(string text)
            {
                return Show(text, MessageBoxButtons.OK, SystemIcons.Information, DialogResult.OK);
            }

            public static DialogResult ShowMsg(string text, MessageBoxButtons buttons, Msg.IconType icon)
            {
                return Show(text, buttons, ToIcon(icon), DialogResult.None);
            }

            /// <summary>As ShowMsg, with defaultResult's button the default.</summary>
            public static DialogResult ShowMsg(string text, MessageBoxButtons buttons, Msg.IconType icon, DialogResult defaultResult)
            {
                return Show(text, buttons, ToIcon(icon), defaultResult);
            }

            /// <summary>Writes the error to stderr and shows its message.</summary>
            public static DialogResult ShowError(Exception ex)
            {
                Console.Error.WriteLine(ex);
                return Show(ex.Message, MessageBoxButtons.OK, SystemIcons.Error, DialogResult.OK);
            }

            static Icon ToIcon(Msg.IconType icon)
            {
                return icon == Msg.IconType.Question ? SystemIcons.Question : SystemIcons.Information;
            }

            /// <summary>
            /// The modal message box "Msg": icon, the text in label "message", buttons "btnYes",
            /// "btnNo", ... (first or defaultResult's the default); returns the button's result.
            /// </summary>
            static DialogResult Show(string text, MessageBoxButtons buttons, Icon icon, DialogResult defaultResult)
            {
                DialogResult[] results;
                switch (buttons)
                {
                    case MessageBoxButtons.OKCancel: results = new[] { DialogResult.OK, DialogResult.Cancel }; break;
                    case MessageBoxButtons.AbortRetryIgnore: results = new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore }; break;
                    case MessageBoxButtons.YesNoCancel: results = new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }; break;
                    case MessageBoxButtons.YesNo: results = new[] { DialogResult.Yes, DialogResult.No }; break;
                    case MessageBoxButtons.RetryCancel: results = new[] { DialogResult.Retry, DialogResult.Cancel }; break;
                    default: results = new[] { DialogResult.OK }; break;
                }
                using (Form box = new Form { Name = "Msg", Text = Caption, FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterParent })
                {
                    Size textSize = TextRenderer.MeasureText(text, box.Font, new Size(420, 0), TextFormatFlags.WordBreak);
                    box.Controls.Add(new PictureBox { Image = icon.ToBitmap(), Location = new Point(12, 12), Size = new Size(32, 32) });
                    box.Controls.Add(new Label { Name = "message", Text = text, Location = new Point(56, 12), Size = textSize + new Size(4, 4) });
                    int top = Math.Max(textSize.Height, 32) + 24;
                    int width = Math.Max(56 + textSize.Width + 16, results.Length * 81 + 12);
                    for (int i = 0; i < results.Length; i++)
                    {
                        Button button = new Button { Name = "btn" + results[i], Text = ButtonText(results[i]), DialogResult = results[i], Size = new Size(75, 23) };
                        button.Location = new Point(width - (results.Length - i) * 81, top);
                        box.Controls.Add(button);
                        if (i == 0 || results[i] == defaultResult) box.AcceptButton = button;
                        if (results[i] == DialogResult.Cancel || results[i] == DialogResult.No || results.Length == 1) box.CancelButton = button;
                    }
                    box.ClientSize = new Size(width, top + 35);
                    box.ActiveControl = (Control)box.AcceptButton;
                    return box.ShowDialog();
                }
            }

            static string ButtonText(DialogResult result)
            {
                switch (result)
                {
                    case DialogResult.Yes: return "예";
                    case DialogResult.No: return "아니오";
                    case DialogResult.Cancel: return "취소";
                    case DialogResult.Abort: return "중단";
                    case DialogResult.Retry: return "다시 시도";
                    case DialogResult.Ignore: return "무시";
                    default: return "확인";
                }
            }

            public static void SetStatusBarMessage(string text)
            {
                StatusText = text ?? "";
                if (StatusLabel == null) return;
                StatusLabel.Text = StatusText;
                if (StatusLabel.Owner != null) StatusLabel.Owner.Refresh();
            }

            static string Caption => CurrentPage.PageCode;
        }

        /// <summary>The frame's settings (its App.config appSettings) and formats.</summary>
        public static class InfoConfig
        {
            /// <summary>The settings all Info classes read; the frame sets its own exe's appSettings.</summary>
            public static NameValueCollection Settings { get; set; } = ConfigurationManager.AppSettings;

            public static string GetSdbCfg(string key) => Settings[key];

            /// <summary>Display formats: masks and the number formats of the CTR_NB codes.</summary>
            public static class SFormat
            {
                public static string YearMonthDay => Settings["SFormat.YearMonthDay"];

                public static string YearMonth => Settings["SFormat.YearMonth"];

                /// <summary>The number format of code (CTR_NB "02".."08") for use kind ("L" grid, "S" text).</summary>
                public static string GetSysCode(string kind, string code) => Settings["SFormat." + kind + "." + code];

                public static string FormattedString(string format, decimal value) => value.ToString(format);

                public static string FormattedString(string kind, string code, decimal value) => value.ToString(GetSysCode(kind, code));
            }
        }

        public static class InfoCompany
        {
            public static string CompanyCode => InfoConfig.Settings["CompanyCode"];

            /// <summary>Start date of the fiscal year, yyyyMMdd.</summary>
            public static string FDate => InfoConfig.Settings["FDate"];

            /// <summary>Fiscal period number.</summary>
            public static string NGisu => InfoConfig.Settings["NGisu"];
        }

        public static class InfoUser
        {
            public static string UserCode => InfoConfig.Settings["UserCode"];
            public static string UserName => InfoConfig.Settings["UserName"];
            public static string BizareaCode => InfoConfig.Settings["BizareaCode"];
            public static string BizareaName => InfoConfig.Settings["BizareaName"];
            public static string DeptCode => InfoConfig.Settings["DeptCode"];
            public static string DeptName => InfoConfig.Settings["DeptName"];
        }

        public static class InfoSys
        {
            /// <summary>The program's folder, with a trailing separator (set by the frame).</summary>
            public static string ExecuteDir { get; set; } = AppDomain.CurrentDomain.BaseDirectory;
        }

        public static class GlobalConfig
        {
            public static class CApplication
            {
                public static string Language => InfoConfig.Settings["Language"];
            }
        }

        /// <summary>The page the frame shows (set by the frame).</summary>
        public static class CurrentPage
        {
            public static string PageCode { get; set; } = "";

            /// <summary>The user's grant on the page; "" counts as 4 (least).</summary>
            public static string Grant { get; set; } = "";
        }
    }
}
