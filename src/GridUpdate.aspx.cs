/*
 * Loads every ReportData row, newest id first, into a public DataTable when the page is first
 * requested, and exposes a static page method that flips one row's Status. The toggle reads the
 * current status on one connection, closes it, then writes the opposite value on a fresh
 * connection. Both paths share only the static connection string.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Web.Services;


namespace GridUpdate
{
    public partial class GridUpdate : System.Web.UI.Page
    {
        /// <summary>
        /// Each request gets a new page instance, so this table holds rows only on the first
        /// request; on postbacks it stays empty because the load is skipped.
        /// </summary>
        public DataTable TableData = new DataTable();
        /// <summary>
        /// Static so the static web method can reach it; if no "ConStr" entry exists, the lookup
        /// returns null and type initialization fails.
        /// </summary>
        public static string Constr = ConfigurationManager.ConnectionStrings["ConStr"].ConnectionString;
        protected void Page_Load(object sender, EventArgs e)
        {

            if (!IsPostBack)
            {
                GetAllData();
            }
        }

        /// <summary>
        /// Creating a method for getting all data from the Databases
        /// </summary>

        private void GetAllData()
        {
            using (SqlConnection connection = new SqlConnection(Constr))
            {
                using (SqlCommand cmd = new SqlCommand("select * from ReportData order by id desc", connection))
                {
                    using (SqlDataAdapter da = new SqlDataAdapter())
                    {
                        cmd.Connection = connection;
                        da.SelectCommand = cmd;
                        using (DataTable dt = TableData)
                        {
                            // Clearing first means a second call replaces the rows instead of
                            // appending duplicates.
                            TableData.Clear();
                            da.Fill(TableData);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creating a method for update the row from the Database
        /// </summary>

        [WebMethod]
        public static void UpdateIsData(int eid)
        {
            try
            {
                string status = string.Empty;
                using (SqlConnection conn = new SqlConnection(Constr))
                {
                    string s1 = "Select status from ReportData Where id=@id";
                    SqlCommand cmd1 = new SqlCommand(s1, conn);
                    cmd1.Parameters.AddWithValue("@id", eid);
                    conn.Open();
                    SqlDataReader reader = cmd1.ExecuteReader();
                    // An id with no matching row leaves the status untouched and returns silently.
                    if (reader.Read())
                    {
                        status = reader["status"].ToString();
                        conn.Close();

                        // A bit column reads back as "True" or "False"; anything else, such as an
                        // empty string from NULL, falls through to the else branch and is set to
                        // 'False'.
                        if (status == "False")
                        {
                            using (SqlConnection con = new SqlConnection(Constr))
                            {
                                string ss = "update ReportData set Status='True' where id=@id";
                                con.Open();
                                SqlCommand cmd = new SqlCommand(ss, con);
                                cmd.Parameters.AddWithValue("@id", eid);
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                        }
                        else
                        {
                            using (SqlConnection con = new SqlConnection(Constr))
                            {
                                string ss = "update ReportData set Status='False' where id=@id";
                                con.Open();
                                SqlCommand cmd = new SqlCommand(ss, con);
                                cmd.Parameters.AddWithValue("@id", eid);
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                        }
                    }
                }
            }

            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace intact.
                throw;
            }
        }
    }
}
