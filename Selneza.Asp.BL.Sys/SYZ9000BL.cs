/*
 * Saves main rows in one database transaction and runs a procedure-then-query pair. The bulk
 * method begins the transaction, applies every update row, then every insert row, and commits only
 * after both loops finish. Each row supplies its stored-procedure arguments as an object[] in its
 * first column. Output parameters from each call are parsed to int and collected per row.
 */
#region USING START

using System;
using System.Data;
using System.Data.SqlClient;
using Selneza.Asp.BL.Base;

#endregion


namespace Selneza.Asp.BL.Sys
{
    public class SYZ9000BL : SYZ9000DAL
    {
        /// <summary>
        /// SYZ9000_MAIN BULK INSERT/UPDATE
        /// </summary>
        /// <param name="dtMain_insert"></param>
        /// <param name="dtMain_update"></param>
        /// <returns></returns>     
        public object[] Set_SYZ9000_MAIN_BULK_INSERT_UPDATE(DataTable dtMain_insert, DataTable dtMain_update)
        {

            // Result layout is [0] insert param[3] values, [1] insert param[9] values, [2] update
            // param[9] values. A slot left as 0 means its table was null; e.g. 2 update rows and
            // no insert table gives {0, 0, int[2]}.
            object[] o_rtnCols = new object[3];

            o_rtnCols[0] = 0;
            o_rtnCols[1] = 0;
            o_rtnCols[2] = 0;
            try
            {
                base.BeginTransaction();

                IDataParameterCollection param = null;

                if (dtMain_update != null)
                {
                    int cnt = 0;
                    int[] rtnValue03_1 = new int[dtMain_update.Rows.Count];

                    foreach (DataRow dr in dtMain_update.Rows)
                    {
                        // Reset per row so each SetData call fills a fresh parameter collection
                        // rather than reading the previous row's outputs.
                        param = null;
                        SetData("USP_SYZ9000_MAIN_UPDATE", (object[])dr.ItemArray[0], false, ref param);
                        // An empty or non-numeric output value makes int.Parse throw, which rolls
                        // back the whole batch, including rows already written.
                        rtnValue03_1[cnt] = int.Parse(((SqlParameter)param[9]).Value.ToString());
                        cnt++;
                    }

                    o_rtnCols[2] = rtnValue03_1;
                }

                if (dtMain_insert != null)
                {
                    int cnt = 0;
                    int[] rtnValue02_1 = new int[dtMain_insert.Rows.Count];
                    int[] rtnValue02_2 = new int[dtMain_insert.Rows.Count];

                    foreach (DataRow dr in dtMain_insert.Rows)
                    {
                        param = null;
                        SetData("USP_SYZ9000_MAIN_INSERT", (object[])dr.ItemArray[0], false, ref param);

                        // Insert reads two outputs per row, at indexes 3 and 9, kept in parallel
                        // arrays by row position.
                        rtnValue02_1[cnt] = int.Parse(((SqlParameter)param[3]).Value.ToString());
                        rtnValue02_2[cnt] = int.Parse(((SqlParameter)param[9]).Value.ToString());
                        cnt++;
                    }

                    o_rtnCols[0] = rtnValue02_1;
                    o_rtnCols[1] = rtnValue02_2;
                }

                // Reached only if every row succeeded.
                base.Commit();
            }
            catch (System.Exception ex)
            {
                base.RollBack();
                throw ex;
            }

            return o_rtnCols;
        }


        /// <summary>
        /// 프로시저 실행
        /// </summary>
        /// <param name="langkind"></param>
        /// <param name="co_cd"></param>
        /// <param name="strPROCEDURE"></param>
        /// <param name="strQUERY"></param>
        /// <returns></returns>
        public DataTable Get_SYZ9000_SELECT(string langkind, string co_cd, string strPROCEDURE, string strQUERY)
        {
            DataTable rtnDtTrans = null;

            try
            {
                IDataParameterCollection param = null;
                
                // The procedure runs first and its result is not kept; only the query's rows are
                // returned.
                SetData("USP_SYZ9000_PROCEDURE_EXECUTE", new object[3] { langkind, co_cd, strPROCEDURE }, false, ref param);
                rtnDtTrans = GetData("USP_SYZ9000_QUERY_SELECT", new object[3] { langkind, co_cd, strQUERY });
            }
            catch (System.Exception ex)
            {
                base.RollBack();
                throw ex;
            }

            return rtnDtTrans;
        }

    }
}
