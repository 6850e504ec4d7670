/*
 * Shows every patient as an HTML table. loadPatient reads number, name, gender and phone from
 * Patient and returns one row per patient, each with an empty last cell. A try/finally closes the
 * shared connection even when a read throws. Page_Load opens the connection, prepares a command
 * without executing it, and closes the connection again.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using System.Web.Configuration;
using WebApplication5;


namespace WebApplication5
{
    public partial class patientLists : System.Web.UI.Page
    {
        private SqlConnection conn = new SqlConnection(
         WebConfigurationManager.ConnectionStrings["DatabaseHospital"].ConnectionString);

        protected void Page_Load(object sender, EventArgs e)
        {
            conn.Open();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.CommandText = "select * from Patient";
    

            conn.Close();

        }

        public string loadPatient()
        {
            string streader="";
            conn.Open();
            // The finally block lets the next caller reopen the connection after a failed read,
            // for example when a NULL phone number makes GetString throw.
            try
            {
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = "select IDP,Pname,Gender,Tel from Patient";

                SqlDataReader drlist;

                drlist = cmd.ExecuteReader();
                int iCount = 1;
                while (drlist.Read())
                {
                    // GetInt32 expects IDP to be an int column, and any other type throws
                    // InvalidCastException.
                    int idPatient = drlist.GetInt32(0);
                    string pName = drlist.GetString(1);
                    string gender = drlist.GetString(2);
                    string tel = drlist.GetString(3);
                
                    streader = streader + "<tr>";

                    // The id is an int, so it goes into the cell without HTML encoding.
                    streader = streader + "<td>" +idPatient+ "</td>";
                    streader = streader + "<td>" + HttpUtility.HtmlEncode(pName) + "</td>";
                    streader = streader + "<td>" + HttpUtility.HtmlEncode(gender) + "</td>";              
                    streader = streader + "<td>" + HttpUtility.HtmlEncode(tel) + "</td>";
                    // This cell is left empty, giving each row five cells.
                    streader = streader + "<td></td>";

                    streader = streader + "</tr>";
                    iCount++;

                }
            }
            finally
            {
                conn.Close();
            }
            return streader;
        }

        public void UpdatePatientList()
        {

        }

        public void DeletePatientList()
        {

        }
    }
}
