// Stand-in for the ERP's page-common helpers (language strings, personal-info protection, progress messages, sign-in check); not the real product.
using System;
using System.Data;
using System.Text.RegularExpressions;
using MySqlConnector;
using Selneza.Asp.BL.Base;
using Selneza.Asp.Windows.Base;

namespace Selneza.Asp.Pages.Common
{
    public static class LangUtil
    {
        /// <summary>The text of message id of page in lang; one language here, so the given text.</summary>
        public static string GetLangString(string lang, string page, int id, string text)
        {
            return text;
        }
    }

    /// <summary>Personal information protection. The stand-in's protected values are "!@text@!" (no cryptography).</summary>
    public class PersonalInfoEnc
    {
        public static PersonalInfoEnc ICube { get; } = new PersonalInfoEnc();

        Regex _protected;

        /// <summary>Prepares the decoder.</summary>
        public void Init()
        {
            _protected = new Regex("!@(.*?)@!", RegexOptions.Singleline);
        }

        /// <summary>Unwraps the protected values in columns of table and accepts the changes.</summary>
        public void Dec(DataTable table, string[] columns)
        {
            foreach (DataRow row in table.Rows)
                foreach (string column in columns)
                {
                    string text = row[column] as string;
                    if (text != null) row[column] = _protected.Replace(text, "$1");
                }
            table.AcceptChanges();
        }
    }

    /// <summary>Progress messages, shown in the frame's status bar.</summary>
    public static class MsgHandler
    {
        static string _before;

        public static void ShowMsgProgressAuto(string text)
        {
            if (_before == null) _before = IGlobal.IMFrame.StatusText;
            IGlobal.IMFrame.SetStatusBarMessage(text.Replace("\n", " "));
        }

        /// <summary>Puts back the status text shown before the progress message.</summary>
        public static void CloseMsgProgressAuto()
        {
            if (_before == null) return;
            IGlobal.IMFrame.SetStatusBarMessage(_before);
            _before = null;
        }
    }

    public static class BizCustom
    {
        public enum BizCustomRet
        {
            NoError,
            NotEqual
        }

        /// <summary>Compares password with the user's SYS_USER.PASSWD of company co.</summary>
        public static BizCustomRet EqualP(string co, string user, string password)
        {
            using (MySqlConnection connection = new MySqlConnection(BaseDAL.ConnectionString))
            using (MySqlCommand command = new MySqlCommand("SELECT PASSWD FROM SYS_USER WHERE CO_CD = @co AND USER_CD = @user", connection))
            {
                command.Parameters.AddWithValue("@co", co);
                command.Parameters.AddWithValue("@user", user);
                connection.Open();
                object stored = command.ExecuteScalar();
                return stored is string && string.Equals((string)stored, password, StringComparison.Ordinal)
                    ? BizCustomRet.NoError : BizCustomRet.NotEqual;
            }
        }
    }
}
