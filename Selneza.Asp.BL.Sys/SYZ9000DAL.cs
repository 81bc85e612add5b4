#region USING START

using System;
using System.Data;
using System.Data.SqlClient;
using Selneza.Asp.BL.Base;

#endregion

namespace Selneza.Asp.BL.Sys
{
    /// <summary>
    /// Thin wrapper over stored procedures, called through GetData and SetData from BaseDAL. Each
    /// call sends only values, with no parameter names, so the order and count in each object array
    /// are all that tie a value to a procedure parameter. The size literal must equal the element
    /// count, or the array initializer will not compile.
    /// </summary>
    public class SYZ9000DAL : BaseDAL
    {
        public SYZ9000DAL()
        {
        }

        /// <summary>
        /// Calls Dispose from the finalizer, so cleanup also runs for instances that are collected
        /// without an explicit Dispose call.
        /// </summary>
        ~SYZ9000DAL()
        {
            Dispose();
        }

        /// <summary>
        /// 리스 쪽수금
        /// </summary>
        /// <param name="langkind"></param>
        /// <param name="co_cd"></param>
        /// <param name="div_cd"></param>
        /// <param name="from_dt"></param>
        /// <param name="to_dt"></param>
        /// <param name="item_cd"></param>
        /// <param name="item_um"></param>
        public void Set_SYZ9000_4_LISUHG_D_LRCVHG_D_UPDATE(string langkind, string co_cd, string div_cd, string from_dt, string to_dt, string item_cd, decimal item_um)
        {
            try
            {
                // Seven values in signature order, with item_um last as a decimal. Nothing is
                // returned, so the caller learns of a failure only through an exception.
                SetData("USP_SYZ9000_4_LISUHG_D_LRCVHG_D_UPDATE", new object[7] { langkind, co_cd, div_cd, from_dt, to_dt, item_cd, item_um });
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// 계정별잔액집계표-그룹
        /// </summary>
        /// <param name="langkind"></param>
        /// <param name="co_cd"></param>
        /// <param name="div_cds"></param>
        /// <param name="gisu"></param>
        /// <param name="dt_from"></param>
        /// <param name="prt_fg"></param>
        /// <param name="prt_basis"></param>
        /// <param name="acct_cd_from"></param>
        /// <param name="acct_cd_to"></param>
        /// <param name="acct_cds"></param>
        /// <param name="tr_cd_from"></param>
        /// <param name="tr_cd_to"></param>
        /// <param name="fill_dt_from"></param>
        /// <param name="fill_dt_to"></param>
        /// <param name="trgrp_cd_from"></param>
        /// <param name="trgrp_cd_to"></param>
        /// <param name="acct_disp_fg"></param>
        /// <returns></returns>
        public DataTable Get_SYZ9000_BY_BALANCE_SELECT_DZS30883(string langkind, string co_cd, string div_cds, decimal gisu, string dt_from, string prt_fg, string prt_basis, string acct_cd_from, string acct_cd_to, string acct_cds, string tr_cd_from, string tr_cd_to, string fill_dt_from, string fill_dt_to, string trgrp_cd_from, string trgrp_cd_to, string acct_disp_fg)
        {
            // Stays null only if GetData throws, and then the exception escapes before the return.
            // The returned table is therefore whatever GetData produced.
            DataTable rtnDtTrans = null;

            try
            {
                // Seventeen values, where gisu is the only non-string and sits fourth. A new
                // filter must go at the position matching the procedure's parameter list.
                rtnDtTrans = GetData("USP_SYZ9000_BY_BALANCE_SELECT_DZS30883", new object[17] { langkind, co_cd, div_cds, gisu, dt_from, prt_fg, prt_basis, acct_cd_from, acct_cd_to, acct_cds, tr_cd_from, tr_cd_to, fill_dt_from, fill_dt_to, trgrp_cd_from, trgrp_cd_to, acct_disp_fg });
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return rtnDtTrans;
        }
        
        /// <summary>
        /// 대화상자 조건 타이틀
        /// </summary>
        /// <param name="langkind"></param>
        /// <param name="co_cd"></param>
        /// <param name="condition_nm"></param>
        /// <param name="argv1"></param>
        /// <param name="argv2"></param>
        /// <param name="argv3"></param>
        /// <returns></returns>
        public DataTable Get_SYZ9000_CONDITION_TITLE_SELECT(string langkind, string co_cd, string condition_nm, string argv1, string argv2, string argv3)
        {
            DataTable rtnDtTrans = null;

            try
            {
                rtnDtTrans = GetData("USP_SYZ9000_CONDITION_TITLE_SELECT", new object[6] { langkind, co_cd, condition_nm, argv1, argv2, argv3 });
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return rtnDtTrans;
        }

        /// <summary>
        /// SYZ9000_MAIN_COPY 복사하기
        /// </summary>
        /// <param name="langkind"></param>
        /// <param name="co_cd"></param>
        /// <param name="menu_cd"></param>
        /// <param name="sq"></param>
        /// <param name="target_menu_cd"></param>
        /// <returns></returns>
        public DataTable Get_SYZ9000_MAIN_COPY(string langkind, string co_cd, string menu_cd, decimal sq, string target_menu_cd)
        {
            DataTable rtnDtTrans = null;

            try
            {
                rtnDtTrans = GetData("USP_SYZ9000_MAIN_COPY", new object[5] { langkind, co_cd, menu_cd, sq, target_menu_cd });
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return rtnDtTrans;
        }

        /// <summary>
        /// SYZ9000_MAIN_COPY_TO_MENU 복사하기
        /// </summary>
        /// <param name="langkind"></param>
        /// <param name="co_cd"></param>
        /// <param name="menu_cd"></param>
        /// <param name="sq"></param>
        /// <param name="target_module_cd"></param>
        /// <param name="target_menuforder_cd"></param>
        /// <param name="target_menuforder_pos"></param>
        /// <returns></returns>
        public DataTable Get_SYZ9000_MAIN_COPY_TO_MENU(string langkind, string co_cd, string menu_cd, decimal sq, string target_module_cd, string target_menuforder_cd, string target_menuforder_pos)
        {
            DataTable rtnDtTrans = null;

            try
            {
                rtnDtTrans = GetData("USP_SYZ9000_MAIN_COPY_TO_MENU", new object[7] { langkind, co_cd, menu_cd, sq, target_module_cd, target_menuforder_cd, target_menuforder_pos });
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return rtnDtTrans;
        }
        /// <summary>
        /// SYZ9000_MAIN
        /// </summary>
        /// <param name="langkind"></param>
        /// <param name="co_cd"></param>
        /// <param name="menu_cd"></param>
        /// <param name="sq"></param>
        public void Set_SYZ9000_MAIN_DELETE(string langkind, string co_cd, string menu_cd, decimal sq)
        {
            try
            {
                SetData("USP_SYZ9000_MAIN_DELETE", new object[4] { langkind, co_cd, menu_cd, sq });
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// SYZ9000_MAIN
        /// </summary>
        /// <param name="langkind"></param>
        /// <param name="co_cd"></param>
        /// <param name="menu_cd"></param>
        /// <param name="sq"></param>
        /// <param name="title_nm"></param>
        /// <param name="title_nmk"></param>
        /// <param name="query_tx"></param>
        /// <param name="query_txk"></param>
        /// <param name="remark_dc"></param>
        /// <param name="print_no"></param>
        /// <param name="orient"></param>
        /// <param name="leftmargin"></param>
        /// <param name="topmargin"></param>
        /// <param name="print_rate"></param>
        /// <param name="file_rds"></param>
        /// <param name="listcount"></param>
        /// <param name="listheight"></param>
        /// <param name="lineprint"></param>
        /// <returns></returns>
        public string[] Set_SYZ9000_MAIN_INSERT(string langkind, string co_cd, string menu_cd, decimal sq, string title_nm, string title_nmk, string query_tx, string query_txk, string remark_dc, decimal print_no, string orient, decimal leftmargin, decimal topmargin, decimal print_rate, string file_rds, decimal listcount, decimal listheight, string lineprint)
        {
            // Two slots: [0] is read from parameter index 3 and [1] from index 9 of the collection
            // that SetData fills.
            string[] rtncol = new string[2];

            try
            {
                IDataParameterCollection param = null;

                // param starts null and is filled through the ref argument. The reads below index
                // into it, so it must hold at least ten entries after this call.
                SetData("USP_SYZ9000_MAIN_INSERT", new object[18] { langkind, co_cd, menu_cd, sq, title_nm, title_nmk, query_tx, query_txk, remark_dc, print_no, orient, leftmargin, topmargin, print_rate, file_rds, listcount, listheight, lineprint }, false, ref param);

                // These indexes are positions in the collection SetData returns. If the procedure
                // gains or loses a parameter ahead of them, they must move too. The cast throws
                // InvalidCastException unless the entry is a SqlParameter, and ToString throws if
                // Value is null. A DBNull value gives an empty string.
                rtncol[0] = ((SqlParameter)param[3]).Value.ToString();

                rtncol[1] = ((SqlParameter)param[9]).Value.ToString();
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return rtncol;
        }
        /// <summary>
        /// SYZ9000_MAIN
        /// </summary>
        /// <param name="langkind"></param>
        /// <param name="co_cd"></param>
        /// <param name="menu_cd"></param>
        /// <returns></returns>
        public DataTable Get_SYZ9000_MAIN_SELECT(string langkind, string co_cd, string menu_cd)
        {
            DataTable rtnDtTrans = null;

            try
            {
                rtnDtTrans = GetData("USP_SYZ9000_MAIN_SELECT", new object[3] { langkind, co_cd, menu_cd });
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return rtnDtTrans;
        }
        /// <summary>
        /// SYZ9000_MAIN
        /// </summary>
        /// <param name="langkind"></param>
        /// <param name="co_cd"></param>
        /// <param name="menu_cd"></param>
        /// <param name="sq"></param>
        /// <param name="title_nm"></param>
        /// <param name="title_nmk"></param>
        /// <param name="query_tx"></param>
        /// <param name="query_txk"></param>
        /// <param name="remark_dc"></param>
        /// <param name="print_no"></param>
        /// <param name="orient"></param>
        /// <param name="leftmargin"></param>
        /// <param name="topmargin"></param>
        /// <param name="print_rate"></param>
        /// <param name="file_rds"></param>
        /// <param name="listcount"></param>
        /// <param name="listheight"></param>
        /// <param name="lineprint"></param>
        /// <returns></returns>
        public string[] Set_SYZ9000_MAIN_UPDATE(string langkind, string co_cd, string menu_cd, decimal sq, string title_nm, string title_nmk, string query_tx, string query_txk, string remark_dc, decimal print_no, string orient, decimal leftmargin, decimal topmargin, decimal print_rate, string file_rds, decimal listcount, decimal listheight, string lineprint)
        {
            // One slot, read from parameter index 9, the same position as the second slot of the
            // insert result.
            string[] rtncol = new string[1];

            try
            {
                IDataParameterCollection param = null;

                SetData("USP_SYZ9000_MAIN_UPDATE", new object[18] { langkind, co_cd, menu_cd, sq, title_nm, title_nmk, query_tx, query_txk, remark_dc, print_no, orient, leftmargin, topmargin, print_rate, file_rds, listcount, listheight, lineprint }, false, ref param);

                // Same rules as the insert reads: the entry must be a SqlParameter and its Value
                // must not be null.
                rtncol[0] = ((SqlParameter)param[9]).Value.ToString();
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return rtncol;
        }

        /// <summary>
        /// SYZ9000_PROCEDURE_EXECUTE
        /// </summary>
        /// <param name="langkind"></param>
        /// <param name="co_cd"></param>
        /// <param name="procedure"></param>
        /// <returns></returns>
        public DataTable Get_SYZ9000_PROCEDURE_EXECUTE(string langkind, string co_cd, string procedure)
        {
            DataTable rtnDtTrans = null;

            try
            {
                // The procedure text is passed as an ordinary third value after langkind and
                // co_cd. This method does not inspect or alter it.
                rtnDtTrans = GetData("USP_SYZ9000_PROCEDURE_EXECUTE", new object[3] { langkind, co_cd, procedure });
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return rtnDtTrans;

        }
        /// <summary>
        /// SYZ9000_QUERY_SELECT
        /// </summary>
        /// <param name="langkind"></param>
        /// <param name="co_cd"></param>
        /// <param name="query"></param>
        /// <returns></returns>
        public DataTable Get_SYZ9000_QUERY_SELECT(string langkind, string co_cd, string query)
        {
            DataTable rtnDtTrans = null;

            try
            {
                // The query text is passed as an ordinary third value after langkind and co_cd.
                // This method does not inspect or alter it.
                rtnDtTrans = GetData("USP_SYZ9000_QUERY_SELECT", new object[3] { langkind, co_cd, query });
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return rtnDtTrans;
        }


        /// <summary>
        /// 복사하려는 폴더의 POSITION COMBO 내용을 가져오기 
        /// </summary>
        /// <param name="langkind"></param>
        /// <param name="modle_cds"></param>
        /// <returns></returns>
        public DataTable Get_SYZ9000_TARGET_MENU_POS_SELECT(string langkind, string modle_cds)
        {
            DataTable rtnDtTrans = null;

            try
            {
                // Only langkind and the module list are sent here; unlike most calls in this
                // class, there is no co_cd.
                rtnDtTrans = GetData("USP_SYZ9000_TARGET_MENU_POS_SELECT", new object[2] { langkind, modle_cds });
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return rtnDtTrans;
        }

        /// <summary>
        /// 복사할 수 있는폴더 GRID조회
        /// </summary>
        /// <param name="langkind"></param>
        /// <returns></returns>
        public DataTable Get_SYZ9000_TARGET_MENU_SELECT(string langkind)
        {
            DataTable rtnDtTrans = null;

            try
            {
                // A one-element array holding only langkind.
                rtnDtTrans = GetData("USP_SYZ9000_TARGET_MENU_SELECT", new object[1] { langkind });
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return rtnDtTrans;
        }

    }
}
