/*
 * Admits a patient to a bed through three chained dropdowns: room type, then rooms of that type,
 * then beds in that room. Each loader binds its list from the current selection of the list above
 * it, so they must run in the order type, room, bed. The SelectedIndexChanged handlers rerun the
 * lower loaders when a parent selection changes. Button1 looks up the patient's name from the
 * typed number. submitAdmit inserts a RoomDetail row and sets the patient's IDR to the chosen
 * room. All of these use one shared connection that each method opens and closes.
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
    public partial class admitPatient : System.Web.UI.Page
    {

        private SqlConnection conn = new SqlConnection(
         WebConfigurationManager.ConnectionStrings["DatabaseHospital"].ConnectionString);
        private DataSet ds = new DataSet();




        /// <summary>
        /// Dropdowns for room and bed are bound on first load; the SelectedIndexChanged handlers
        /// rebind them when the parent selection changes.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                GetTypeRoom();
                roomNameList.Items.Insert(0, "โปรดเลือกประเภทก่อน"); 

                // After DataBind, a DropDownList with items reports index 0 as selected. So the
                // first load shows the rooms of the first type and the beds of the first such
                // room.
                LoadroomNameList();
                LoadBedRoomList();
            }
        }

        public void GetTypeRoom()
        {
            conn.Open();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.CommandText = "select * from TypeRoom";
            typeRoomList.DataSource = cmd.ExecuteReader();
            typeRoomList.DataValueField = "IDT";
            typeRoomList.DataTextField = "TypeName";
            typeRoomList.DataBind();
            conn.Close();

        }

        public void LoadroomNameList()
        {
            conn.Open();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.CommandText = "select * from Room Where TypeRoomID = @TypeRoomID ";
            // This is the selected type's IDT, or an empty string when the type list has no items.
            cmd.Parameters.AddWithValue("@TypeRoomID", typeRoomList.SelectedValue);
            roomNameList.DataSource = cmd.ExecuteReader();
            roomNameList.DataValueField = "IDR";
            roomNameList.DataTextField = "RoomName";
            roomNameList.DataBind();
            conn.Close();

        }

        public void LoadBedRoomList()
        {
            conn.Open();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.CommandText = "select * from Bed Where IDR = @IDR ";
            // Depends on roomNameList having been bound first, because it reads that list's
            // current selection.
            cmd.Parameters.AddWithValue("@IDR", roomNameList.SelectedValue);
            

            bedRoomList.DataSource = cmd.ExecuteReader();
            bedRoomList.DataValueField = "IDBed";
            bedRoomList.DataTextField = "BedName";
            bedRoomList.DataBind();
            conn.Close();

        }

        protected void searchIDP_TextChanged(object sender, EventArgs e)
        {
           


        }

        protected void submitAdmit_Click(object sender, EventArgs e)
        {

            conn.Open();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.Text;
            // All five values are parameters. The patient number comes from the typed text and the
            // name from the label that Button1 fills, so a name is stored only if the lookup ran
            // first.
            cmd.CommandText = "Insert into RoomDetail (RoomDetail_IDP,RoomDetail_PName,RoomDetail_IDT,RoomDetail_IDR,RoomDetail_IDB) values ("
                + "@RoomDetail_IDP,@RoomDetail_PName,@RoomDetail_IDT,@RoomDetail_IDR,@RoomDetail_IDB)";
            cmd.Parameters.AddWithValue("@RoomDetail_IDP", searchIDP.Text);
            cmd.Parameters.AddWithValue("@RoomDetail_PName", namePatient.Text);
            cmd.Parameters.AddWithValue("@RoomDetail_IDT", typeRoomList.SelectedValue);
            cmd.Parameters.AddWithValue("@RoomDetail_IDR", roomNameList.SelectedValue);
            cmd.Parameters.AddWithValue("@RoomDetail_IDB", bedRoomList.SelectedValue);
            Int32 i = cmd.ExecuteNonQuery();
            // The patient's room, which the room enquiry and the room-status table look up.
            cmd.CommandText = "Update Patient SET IDR=@RoomDetail_IDR Where IDP=@RoomDetail_IDP";
            // The command keeps its parameters, so this update reuses @RoomDetail_IDR and
            // @RoomDetail_IDP from the insert. Its row count is ignored, and only the insert's
            // count decides the alert.
            cmd.ExecuteNonQuery();

            if (i != 0)
            {
                Response.Write("<script>alert('เพิ่มข้อมูลเรียบร้อย')</script>");

            }
            else
            {
                Response.Write("<script>alert('ไม่สามารถทำรายการได้')</script>");
            }
            conn.Close();
            // Runs after the alert is written, so the form is reset in the same response that
            // shows the result.
            ClearTextBox();
        }

        /// <summary>
        /// Empties the patient fields and goes back to the first type, with its rooms and beds.
        /// </summary>
        private void ClearTextBox()
        {
            searchIDP.Text = "";
            namePatient.Text = "";
            typeRoomList.ClearSelection();
            // Rooms are reloaded before beds because LoadBedRoomList reads
            // roomNameList.SelectedValue.
            LoadroomNameList();
            LoadBedRoomList();
        }

        protected void roomNameList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the beds depend on the room, so the type and room lists are left as they were
            // posted.
            LoadBedRoomList();
        }

        protected void bedRoomList_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        protected void typeRoomList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rooms come first, then beds, because the bed query reads the room list that was just
            // rebound.
            LoadroomNameList();
            LoadBedRoomList();
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            conn.Open();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.CommandText = "Select PName From Patient Where IDP=@IDP ";
            cmd.Parameters.AddWithValue("@IDP", searchIDP.Text);
            // ExecuteScalar returns null when no patient has that IDP, and Convert.ToString of
            // null gives an empty string, so an unknown number blanks the name label.
            string namePatient_ = Convert.ToString(cmd.ExecuteScalar());
            conn.Close();
            namePatient.Text = namePatient_;
        }




    }
}
