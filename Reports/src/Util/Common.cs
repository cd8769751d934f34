/*
 * Static helpers that give report code single values from a SQL Server database and from the
 * application config. Each query method opens its own connection and runs one scalar query. On any
 * exception it shows a message box and returns its default, 0 or an empty string, so callers
 * cannot tell a failure from an empty result. The two config properties differ: one falls back to
 * a fixed label, the other throws.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;
using System.Configuration;

namespace Reports.Util
{
    public class Common
    {
        public static decimal RestToDate(string ConnectionString, DateTime date)
        {
            // Sums RetailSum over rows dated strictly before the given date, giving the balance at
            // the start of that date.
            string q = @"SELECT sum(RetailSum)
FROM dbo.vwGoodsFlow WHERE DocDate < @DocDate";
            decimal rest = 0;
            try
            {
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand(q, conn);
                    SqlParameter par = new SqlParameter("@DocDate", SqlDbType.DateTime); par.Value = DTConvert.RoundDate(date); cmd.Parameters.Add(par);
                    conn.Open();
                    object ib = cmd.ExecuteScalar();
                    // SUM over no rows yields NULL, which arrives as DBNull; the check leaves rest
                    // at 0 in that case.
                    if (!Convert.IsDBNull(ib)) rest = Convert.ToDecimal(ib);
                }
            }//try
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
            return rest;
        }//RestToDate

        public static string GetAptekaName(string ConnectionString)
        {
            string name = string.Empty;
            // Reads the Name of the contragent row with Id 0.
            string sqlText = @"SELECT TOP (1) Name
FROM CA.Contragents
WHERE (Id = 0)";
            try
            {
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand(sqlText, conn);
                    conn.Open();
                    object ib = cmd.ExecuteScalar();
                    // With no matching row ExecuteScalar returns null rather than DBNull, which
                    // passes this check, and the cast then returns null instead of the empty
                    // default.
                    if (!Convert.IsDBNull(ib)) name = (string)ib;
                }
            }//try
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
            return name;
        }//GetAptekaName

        /// <summary>
        /// Название департамента
        /// </summary>
        public static string DeptName
        {
            get
            {
                string name = System.Configuration.ConfigurationSettings.AppSettings["DeptName"];
                // A missing or empty key falls back to the fixed label instead of failing.
                if (string.IsNullOrEmpty(name))
                    return "Департамент";
                return name; 
            }
        }

        public static string HostName
        {
            get
            {
                string v = ConfigurationManager.AppSettings["hostName"];
                // Unlike DeptName, a missing or empty hostName throws instead of using a default.
                if (string.IsNullOrEmpty(v))
                    throw new Exception("Задайте hostName в файле конфинурации");

                return v;
            }
        }
    }
}
