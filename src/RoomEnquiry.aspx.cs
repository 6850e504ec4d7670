/*
 * Fills the room-type dropdown on the first request only. Load_RoomBedList then renders table rows
 * for rooms of the selected type. A room is listed only when a patient assigned to it has a
 * RoomDetail record whose bed lies in that room. Because the join runs through Patient and
 * RoomDetail, a room appears once per such patient, not once per room.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

namespace WebApplication5
{
    public partial class RoomEnquriy : System.Web.UI.Page
    {
   
        SqlConnection conn = new SqlConnection(System.Web.Configuration.WebConfigurationManager.ConnectionStrings["DatabaseHospital"].ConnectionString);


        protected void Page_Load(object sender, EventArgs e)
        {
            // Rebinding on postback would reset the list to its first item, so Load_RoomBedList
            // would no longer see the user's choice.
            if (IsPostBack)
            {
                return;
            }
            conn.Open();

            SqlCommand command = conn.CreateCommand();
            command.CommandType = System.Data.CommandType.Text;
            command.CommandText = "select * from TypeRoom";
            typeRoomList.DataSource = command.ExecuteReader();
            typeRoomList.DataValueField = "IDT";
            typeRoomList.DataTextField = "TypeName";
            typeRoomList.DataBind();

            conn.Close();

        }

        /// <summary>
        /// Rows are numbered from 1 by i. Each row has seven cells: the counter, status name, room
        /// name and type name, then three empty cells. For example, two matching patients give rows
        /// numbered 1 and 2.
        /// </summary>
        public string Load_RoomBedList()
        {
            string html_row = "";

            conn.Open();
            SqlCommand command = conn.CreateCommand();
            command.CommandType = System.Data.CommandType.Text;
            command.CommandText = "Select r.RoomStatusName, r.RoomName, t.TypeName From Patient p, Room r, TypeRoom t,Bed b, RoomDetail d Where r.TypeRoomID = (@TypeRoomID) AND r.IDR = b.IDR AND r.IDR =p.IDR AND r.TypeRoomID = t.IDT AND d.RoomDetail_IDP = p.IDP AND d.RoomDetail_IDB = b.IDBed";
            // An unbound or empty selection is sent as the parameter as it stands; the query
            // itself does not treat it specially.
            command.Parameters.AddWithValue("@TypeRoomID", typeRoomList.SelectedValue);
            SqlDataReader dr = command.ExecuteReader();

            int i = 1;
            while (dr.Read())
            {
                string RoomStatusName = dr.GetString(0);
                string RoomName = dr.GetString(1);
                string TypeName = dr.GetString(2);
             


                html_row = html_row + "<tr>";
                html_row = html_row + "<td>" + i + "</td>";
                html_row = html_row + "<td>" + HttpUtility.HtmlEncode(RoomStatusName) + "</td>";
                html_row = html_row + "<td>" + HttpUtility.HtmlEncode(RoomName) + "</td>";
                html_row = html_row + "<td>" + HttpUtility.HtmlEncode(TypeName) + "</td>";
                html_row = html_row + "<td>" + "</td>";
                html_row = html_row + "<td>" + "</td>";
                html_row = html_row + "<td>" + "</td>";
                html_row = html_row + "</tr>";
                i++;
            }
            conn.Close();

            return html_row;
        }
    }
}
