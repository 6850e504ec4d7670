/*
 * Renders every room with its type name as HTML table rows. It also provides update and delete of
 * a single Room row by its IDR key. Page_Load calls LoadRoomList on every request and ignores the
 * returned string. All three methods share the one conn field and open and close it themselves.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

namespace WebApplication5
{
    public partial class RoomMaster : System.Web.UI.Page
    {
        
        SqlConnection conn = new SqlConnection(System.Web.Configuration.WebConfigurationManager.ConnectionStrings["DatabaseHospital"].ConnectionString);


        protected void Page_Load(object sender, EventArgs e)
        {
            LoadRoomList();
        }

        public string LoadRoomList()
        {
            string html_row = "";

            conn.Open();
            // The finally block closes the connection even if the query or a GetString call
            // throws.
            try
            {
                SqlCommand command = conn.CreateCommand();
                command.CommandType = System.Data.CommandType.Text;
                command.CommandText = "select r.RoomName, t.TypeName from Room r, TypeRoom t Where r.TypeRoomID = t.IDT";
                SqlDataReader dr = command.ExecuteReader();

                int i = 1;
                while (dr.Read())
                {
                    string RoomName = dr.GetString(0);
                    string TypeName = dr.GetString(1);
                
                    html_row = html_row + "<tr>";
                    html_row = html_row + "<td>" + HttpUtility.HtmlEncode(RoomName) + "</td>";
                    html_row = html_row + "<td>" + HttpUtility.HtmlEncode(TypeName) + "</td>";
                    html_row = html_row + "</tr>";
                    i++;
                }
            }
            finally
            {
                conn.Close();
            }

            return html_row;
        }

        /// <summary>
        /// Renames room idr and moves it to TypeRoomID. An idr that matches no row changes nothing
        /// and raises no error, because the affected-row count is not checked.
        /// </summary>
        public void UpdateRoomList(int idr,string RoomName, int TypeRoomID)
        {
            conn.Open();
            SqlCommand command = conn.CreateCommand();
            command.CommandType = System.Data.CommandType.Text;


            command.CommandText = "Update Room SET RoomName = @RoomName, TypeRoomID = @TypeRoomID Where IDR = @idr";
            command.Parameters.AddWithValue("@idr", idr);
            command.Parameters.AddWithValue("@RoomName", RoomName);
            command.Parameters.AddWithValue("@TypeRoomID", TypeRoomID);
            command.ExecuteNonQuery();


            conn.Close();
        }
        /// <summary>
        /// Removes the room by IDR. The count from ExecuteNonQuery is ignored, so deleting a
        /// missing room passes silently.
        /// </summary>
        public void DeleteRoomList(int idr)
        {
            conn.Open();
            SqlCommand command = conn.CreateCommand();
            command.CommandType = System.Data.CommandType.Text;


            command.CommandText = "Delete From Room Where IDR = @IDR";
            command.Parameters.AddWithValue("@IDR", idr);
      
            command.ExecuteNonQuery();


            conn.Close();
        }
    }
}
