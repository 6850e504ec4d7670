/*
 * Shows one patient's admission history. The markup calls loadHistory while rendering. It reads
 * the RoomDetail rows whose patient number equals the text in searchHistory and returns each one
 * as an HTML table row. Page_Load does nothing, so a postback only re-renders the page with the
 * current search text.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Web.Configuration;

namespace WebApplication5
{
    public partial class historyPatient : System.Web.UI.Page
    {
        private SqlConnection conn = new SqlConnection(
          WebConfigurationManager.ConnectionStrings["DatabaseHospital"].ConnectionString);

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns the admissions of the patient number typed in searchHistory as HTML rows; the
        /// page markup calls this during render.
        /// </summary>
        public string loadHistory()
        {
            string streader = "";
            conn.Open();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.CommandText = "select RoomDetail_IDP,RoomDetail_PName,RoomDetail_IDT,RoomDetail_IDR,RoomDetail_IDB,RoomDetail_Status from RoomDetail Where RoomDetail_IDP=@IDP";
            // On the first request the box is empty, so the parameter is an empty string.
            cmd.Parameters.AddWithValue("@IDP", searchHistory.Text);

            SqlDataReader drlist = cmd.ExecuteReader();
            while (drlist.Read())
            {
                streader = streader + "<tr>";
                // Loops over every selected column, six here, so the cell count follows the select
                // list. ToString renders a NULL as an empty cell.
                for (int i = 0; i < drlist.FieldCount; i++)
                {
                    streader = streader + "<td>" + HttpUtility.HtmlEncode(drlist[i].ToString()) + "</td>";
                }
                streader = streader + "</tr>";
            }

            conn.Close();
            return streader;
        }
    }
}
