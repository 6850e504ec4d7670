/*
 * Adds a room type by name and then sends the browser to TypeRoomsMaster.aspx. The click handler
 * inserts the text box value into TypeRoom, writes a success or failure alert, clears the box and
 * redirects.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using System.Web.Configuration;

namespace WebApplication5
{
    public partial class addTypeRoom : System.Web.UI.Page
    {

        //ConnectionStrings
        private SqlConnection conn = new SqlConnection(
           WebConfigurationManager.ConnectionStrings["DatabaseHospital"].ConnectionString);

        protected void Page_Load(object sender, EventArgs e)
        {

            if (!IsPostBack)
            {
                // Empties the name box on the first request only. Postbacks keep what was typed so
                // the click handler can read it.
                ClearTextBox();
            }
        }

        protected void submitTypeRoom_Click(object sender, EventArgs e)
        {
            conn.Open();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.CommandText = "insert into TypeRoom (TypeName) values (@TypeName)";
            cmd.Parameters.AddWithValue("@TypeName", nameTypeRoom.Text);
            Int32 i = cmd.ExecuteNonQuery();

            if (i != 0)
            {
                Response.Write("<script>alert('เพิ่มประเภทห้องเรียบร้อย')</script>");

            }
            else
            {
                Response.Write("<script>alert('ไม่สามารถเพิ่มประเภทได้')</script>");
            }
            conn.Close();
            ClearTextBox();
            // Redirect ends this response, so the alert written above never reaches the browser,
            // which loads the type list instead.
            Response.Redirect("TypeRoomsMaster.aspx");
        }

        private void ClearTextBox()
        {
            nameTypeRoom.Text = "";
        }





    }
}
