/*
 * Adds a bed to a chosen room. On the first load the room dropdown is bound from Room, showing
 * RoomName with IDR as the value. The click handler inserts the typed bed name with the selected
 * IDR and reports the result with a script alert.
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
    public partial class addRoomBeds : System.Web.UI.Page
    {

        private SqlConnection conn = new SqlConnection(
          WebConfigurationManager.ConnectionStrings["DatabaseHospital"].ConnectionString);

        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding only on the first request means a rebind does not reset the selection before
            // the click handler reads SelectedValue.
            if (!IsPostBack)
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandText = "select * from Room";
                // DataBind reads every row from the reader, so it must run before conn.Close,
                // because closing the connection ends the reader.
                roomNumberList.DataSource = cmd.ExecuteReader();
                roomNumberList.DataValueField = "IDR";
                roomNumberList.DataTextField = "RoomName";
                roomNumberList.DataBind();
                conn.Close();




            }

        }

        protected void submitNewBed_Click(object sender, EventArgs e)
        {
            conn.Open();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.CommandText = "insert into Bed (BedName,IDR) values (@BedName,@IDR)";
            cmd.Parameters.AddWithValue("@BedName", noBed.Text);
            // This is the chosen room's IDR, or an empty string when the list has no items.
            cmd.Parameters.AddWithValue("@IDR", roomNumberList.SelectedValue);
            Int32 i = cmd.ExecuteNonQuery();

            if (i != 0)
            {
                Response.Write("<script>alert('เพิ่มเตียงใหม่เรียบร้อย')</script>");

            }
            else
            {
                Response.Write("<script>alert('ไม่สามารถเพิ่มเตียงได้')</script>");
            }

            conn.Close();
            // Only the bed name is cleared, so the next bed goes to the same room unless the user
            // changes the selection.
            ClearTextBox();
        }

        private void ClearTextBox()
        {
            noBed.Text = "";
        }

    }

}
