/*
 * Builds HTML table rows listing every bed with its room name and room type, by joining Bed to
 * Room on IDR and Room to TypeRoom on the type ID. LoadBedList is public and returns the markup as
 * a string rather than writing it out.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

namespace WebApplication5
{
    public partial class RoomBedsMaster : System.Web.UI.Page
    {
       
        SqlConnection conn = new SqlConnection(System.Web.Configuration.WebConfigurationManager.ConnectionStrings["DatabaseHospital"].ConnectionString);
       
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each row holds three cells in the order bed, room, type. With no beds the result is an
        /// empty string. A NULL in any of the three columns makes GetString throw.
        /// </summary>
        public string LoadBedList()
        {
            string html_row = "";

            conn.Open();
            SqlCommand command = conn.CreateCommand();
            command.CommandType = System.Data.CommandType.Text;
            command.CommandText = "select b.BedName, r.RoomName, t.TypeName from Bed b, Room r, TypeRoom t Where r.IDR = b.IDR AND r.TypeRoomID = t.IDT";
            SqlDataReader dr = command.ExecuteReader();

            int i = 1;
            while (dr.Read())
            {
                string BedName = dr.GetString(0);
                string RoomName = dr.GetString(1);
                string TypeName = dr.GetString(2);

                html_row = html_row + "<tr>";
                // HtmlEncode makes names containing < or & display as text instead of being parsed
                // as markup.
                html_row = html_row + "<td>" + HttpUtility.HtmlEncode(BedName) + "</td>";
                html_row = html_row + "<td>" + HttpUtility.HtmlEncode(RoomName) + "</td>";
                html_row = html_row + "<td>" + HttpUtility.HtmlEncode(TypeName) + "</td>";
                html_row = html_row + "</tr>";
                i++;
            }
            conn.Close();

            return html_row;
        }
    }
}
