/*
 * Renames a room type identified by the IDT query parameter. The first request copies the TypeName
 * query value into the text box. The click handler updates that row, writes a result alert and
 * redirects to TypeRoomsMaster.aspx.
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
    public partial class editTypeRoom : System.Web.UI.Page
    {

        //ConnectionStrings
        private SqlConnection conn = new SqlConnection(
           WebConfigurationManager.ConnectionStrings["DatabaseHospital"].ConnectionString);
        /// <summary>
        /// Fills the textbox on first load only, so a postback keeps the name typed for the click
        /// handler.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            string id = Request.QueryString["IDT"];
            if (!IsPostBack)
            {
                this.nameTypeRoom.Text = Request.QueryString["TypeName"];
            }
        }

        protected void updateTypeRoom_Click(object sender, EventArgs e)
        {
            conn.Open();
            SqlCommand Command = conn.CreateCommand();
            Command.CommandType = System.Data.CommandType.Text;
            Command.CommandText = "Update TypeRoom SET TypeName=@TypeName WHERE IDT = @IDT";
            Command.Parameters.AddWithValue("@TypeName", nameTypeRoom.Text);
            // The ?? operator supplies an empty string when IDT is missing from the URL. A
            // parameter whose value is null counts as not supplied and makes the command fail.
            Command.Parameters.AddWithValue("@IDT", Request.QueryString["IDT"] ?? string.Empty);
            Int32 i = Command.ExecuteNonQuery();

            // i is the number of rows renamed, so 0 means no type had this IDT.
            if (i != 0)
            {
                Response.Write("<script>alert('แก้ไขประเภทห้องเรียบร้อย')</script>");

            }
            else
            {
                Response.Write("<script>alert('ไม่สามารถแก้ไขประเภทได้')</script>");
            }
            conn.Close();
            Clear();
            // Redirect ends the response, so neither the cleared box nor the alert is shown, and
            // the browser loads the type list.
            Response.Redirect("TypeRoomsMaster.aspx");
        }
        private void Clear()
        {
            nameTypeRoom.Text = "";
        }
    }
    
}
