/*
 * Takes a room reservation. On first load the type list is bound from TypeRoom. Choosing a type
 * reports whether any room of that type has status 0 or 1. Submitting inserts the name, the typed
 * date text and the chosen type's display text into ReserveDetail, but only when the date text
 * parses as a DateTime. Either way an alert reports the outcome, and the name and date boxes are
 * cleared.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

namespace WebApplication5
{
    public partial class manageReseveRoom : System.Web.UI.Page
    {
       
        SqlConnection conn = new SqlConnection(System.Web.Configuration.WebConfigurationManager.ConnectionStrings["DatabaseHospital"].ConnectionString);
        string DateTimeStr = DateTime.Now.ToString("dd-mm-yyyy HH:mm:ss");
 
     

        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding only on the first request keeps the user's selection across postbacks.
            if (!IsPostBack)
            {
                conn.Open();
                SqlCommand command = conn.CreateCommand();
                command.CommandType = System.Data.CommandType.Text;
                command.CommandText = "select * from TypeRoom";
                selectTypeRoom.DataSource = command.ExecuteReader();
                selectTypeRoom.DataValueField = "IDT";
                selectTypeRoom.DataTextField = "TypeName";
                selectTypeRoom.DataBind();

                conn.Close();
            }


           
        }

        private void loadPatientID(object sender, EventArgs e)
        {

        }
        protected void selectTypeRoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            conn.Open();


            SqlCommand command = conn.CreateCommand();
            command.CommandType = System.Data.CommandType.Text;
            // Only existence matters: the status values read are never examined.
            command.CommandText = "select RoomStatus from Room Where TypeRoomID = @TypeRoomID AND (RoomStatus = ((0)) OR RoomStatus = ((1)))";
            command.Parameters.AddWithValue("@TypeRoomID", selectTypeRoom.SelectedValue);
            SqlDataReader dr = command.ExecuteReader();
            // statusRoomResult1 is shown when at least one room of the type has status 0 or 1,
            // statusRoomResult2 when none does. Exactly one of the two is visible.
            if (dr.Read())
            {

                statusRoomResult1.Visible = true;
                statusRoomResult2.Visible = false;
            }
            else
            {
                statusRoomResult1.Visible = false;
                statusRoomResult2.Visible = true;
            }
            conn.Close();
        }

        protected void ButtonSubmit_Click(object sender, EventArgs e)
        {

            conn.Open();
            SqlCommand command = conn.CreateCommand();
            command.CommandType = System.Data.CommandType.Text;
           
            command.CommandText = "insert into ReserveDetail (Reserve_Name,Reserve_Date,Reserve_TypeRoom) values (@Reserve_Name,@Reserve_Date,@Reserve_TypeRoom)";
            command.Parameters.AddWithValue("@Reserve_Name", namePatient.Text);
            // The database receives the raw typed text, not the parsed DateTime; reserveDate only
            // tests whether the text parses.
            command.Parameters.AddWithValue("@Reserve_Date", dateTimeLocal.Text);
            // Convert.ToString of a ListItem gives its Text, the type name, not its IDT value.
            // With nothing selected, SelectedItem is null and the parameter becomes an empty
            // string.
            command.Parameters.AddWithValue("@Reserve_TypeRoom", Convert.ToString(selectTypeRoom.SelectedItem));
            // A date that does not parse is not sent; the failure message is shown instead.
            DateTime reserveDate;
            int r = DateTime.TryParse(dateTimeLocal.Text, out reserveDate) ? command.ExecuteNonQuery() : 0;

            // r is the inserted-row count, normally 1 when the insert ran and 0 when the date
            // failed to parse.
            if (r != 0 ) 
            {

                Response.Write("<script>alert('ทำรายการจองเรียบร้อยแล้ว')</script>");


            }
            else
            {
                Response.Write("<script>alert('ไม่สามารถทำรายการจองได้')</script>");
            }


            conn.Close();
            // Runs whether or not the insert happened, so a rejected date has to be typed again.
            ClearTextBox();
        }

        protected void ButtonReset_Click(object sender, EventArgs e)
        {
            ClearTextBox();
        }

        /// <summary>
        /// The type selection is left as it was.
        /// </summary>
        private void ClearTextBox()
        {
            namePatient.Text = "";
            dateTimeLocal.Text = "";
        }
    }
}
