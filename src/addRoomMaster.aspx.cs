/*
 * Adds a room of a chosen room type and then returns to RoomMaster.aspx. The first load binds the
 * type dropdown from TypeRoom, with IDT as the value and TypeName as the text. The click handler
 * inserts the room name with the selected type id, writes a result alert, closes the connection
 * and redirects.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using System.Web.Configuration;

namespace WebApplication5
{
    public partial class addRoomMaster : System.Web.UI.Page
    {

        private SqlConnection conn = new SqlConnection(
          WebConfigurationManager.ConnectionStrings["DatabaseHospital"].ConnectionString);

        protected void Page_Load(object sender, EventArgs e)
        {
            // The list is bound only once, so on a postback the posted selection is what the click
            // handler reads.
            if (!IsPostBack)
            {

                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = "select * from TypeRoom";
                // DataBind consumes the whole reader before conn.Close below, because a closed
                // connection would leave nothing to bind.
                typeRoomList.DataSource = cmd.ExecuteReader();
                typeRoomList.DataValueField = "IDT";
                typeRoomList.DataTextField = "TypeName";
                typeRoomList.DataBind();
                conn.Close();
            }

        }
        protected void submitNewRoom_Click(object sender, EventArgs e)
        {

            conn.Open();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.CommandText = "insert into Room (RoomName,TypeRoomID) values (@RoomName,@TypeRoomID)";
            cmd.Parameters.AddWithValue("@RoomName", noRoom.Text);
            // The type's IDT is stored in Room.TypeRoomID, which is the column that admitPatient
            // filters rooms by.
            cmd.Parameters.AddWithValue("@TypeRoomID", typeRoomList.SelectedValue);
            Int32 i = cmd.ExecuteNonQuery();

            // One inserted row gives 1 here. A constraint violation makes ExecuteNonQuery throw a
            // SqlException rather than return 0.
            if (i != 0)
            {
                Response.Write("<script>alert('เพิ่มห้องใหม่เรียบร้อยแล้ว')</script>");
               
            }
            else
            {
                Response.Write("<script>alert('ไม่สามารถเพิ่มห้องได้')</script>");
            }
            // Redirect ends the response by default, so the alert written above is discarded and
            // the lines after it do not run: the connection is closed first.
            conn.Close();
            Response.Redirect("RoomMaster.aspx");
            ClearTextBox();
        }

        private void ClearTextBox()
        {
            noRoom.Text = "";
            typeRoomList.SelectedValue = "";
        }
    }
}
