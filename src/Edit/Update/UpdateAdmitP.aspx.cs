/*
 * Edits one patient's room assignment in the RoomDetail table, keyed by the RoomDetail_IDP
 * query-string value. On first load it reads that row into the form. It then fills the room-type
 * list, then the room list filtered by the chosen type, then the bed list filtered by the chosen
 * room. That order matters because each filtered query reads the SelectedValue of the list bound
 * just before it. Changing the type or room on postback reloads the dependent lists, and
 * submitting writes the fields back and redirects; the database methods each open and close the
 * shared conn field around their query.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;

namespace WebApplication5.Edit.Update
{
    public partial class UpdateAdmitP : System.Web.UI.Page
    {
        /// <summary>
        /// One connection per page instance, shared by every handler. Each method must close it
        /// before another opens it, since opening an already open SqlConnection throws.
        /// </summary>
        SqlConnection conn = new SqlConnection(System.Web.Configuration.WebConfigurationManager.ConnectionStrings["DatabaseHospital"].ConnectionString);

        protected void Page_Load(object sender, EventArgs e)
        {

            if (!IsPostBack)
            {
                viewData();
                GetTypeRoom();
                LoadroomNameList();
                LoadBedRoomList();
            
                // Runs after viewData, so the ID box shows the requested query-string ID even when
                // no row matched.
                searchIDP.Text = Request.QueryString["RoomDetail_IDP"];
            }

        }
     
        private void Clear()
        {
            searchIDP.Text = "";
            namePatient.Text = "";
            CheckOut.Text = "";
          

        }
      
        /// <summary>
        /// The ?? turns a missing query-string ID into an empty string. An empty ID matches no row,
        /// and the form keeps its current values.
        /// </summary>
        private void viewData()
        {
            conn.Open();
            SqlDataAdapter da;
            DataTable dt = new DataTable();
            SqlCommand command = conn.CreateCommand();

            command.CommandType = System.Data.CommandType.Text;
            command.CommandText = "Select RoomDetail_IDP,RoomDetail_PName,RoomDetail_IDT,RoomDetail_IDR,RoomDetail_IDB,RoomDetail_Status" +
                                  " From RoomDetail Where RoomDetail_IDP=@IDP";
            command.Parameters.AddWithValue("@IDP", Request.QueryString["RoomDetail_IDP"] ?? "");

            da = new SqlDataAdapter(command);

            da.Fill(dt);
       

            // If several rows share the ID, only the first is used.
            if (dt.Rows.Count > 0)
            {
                searchIDP.Text = dt.Rows[0]["RoomDetail_IDP"].ToString();
                namePatient.Text = dt.Rows[0]["RoomDetail_PName"].ToString();
                typeRoomList.SelectedValue = dt.Rows[0]["RoomDetail_IDT"].ToString();
                roomNameList.SelectedValue = dt.Rows[0]["RoomDetail_IDR"].ToString();
                bedRoomList.SelectedValue = dt.Rows[0]["RoomDetail_IDB"].ToString();
                // CheckOut is a RadioButton, so the status string goes into its caption, not its
                // checked state.
                CheckOut.Text = dt.Rows[0]["RoomDetail_Status"].ToString();
            }

            conn.Close();


        }

        protected void submitAdmit_Click(object sender, EventArgs e)
        {
            conn.Open();
            SqlCommand command = conn.CreateCommand();

            command.CommandType = System.Data.CommandType.Text;
            command.CommandText = "Update RoomDetail SET RoomDetail_IDP=@IDP,RoomDetail_PName=@PName,RoomDetail_IDT=@IDT,RoomDetail_IDR=@IDR,RoomDetail_IDB=@IDB,RoomDetail_Status=@Status Where RoomDetail_IDP=@IDP ";
            command.Parameters.AddWithValue("@IDP", searchIDP.Text);
            command.Parameters.AddWithValue("@PName", namePatient.Text);
            command.Parameters.AddWithValue("@IDT", typeRoomList.SelectedValue);
            command.Parameters.AddWithValue("@IDR", roomNameList.SelectedValue);
            command.Parameters.AddWithValue("@IDB", bedRoomList.SelectedValue);
            command.Parameters.AddWithValue("@Status", CheckOut.Text);

            try
            {
                // Only an exception counts as failure. An update that matches zero rows still
                // takes the success path and redirects.
                command.ExecuteNonQuery();
                Response.Write("<script>alert('แก้ไขข้อมูลเรียบร้อย')</script>");
            } catch {
                Response.Write("<script>alert('ไม่สามารถแก้ไขได้')</script>");
                // Stays on the page, so the alert is shown and the edits are kept.
                conn.Close();
                return;
            }

            conn.Close();

          


            // Reached only after a successful update, since the catch block returns earlier.
            Response.Redirect("~/admitEnquiry.aspx");

        }



        protected void searchIDP_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// viewData keys on the query-string ID, not on the searchIDP box. This re-reads the same
        /// row and overwrites any unsaved edits in the filled controls.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            viewData();
        }

        /// <summary>
        /// A new type changes the room list, and the bed list depends on the newly selected room,
        /// so both reload in this order.
        /// </summary>
        protected void typeRoomList_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadroomNameList();
            LoadBedRoomList();
        }

        /// <summary>
        /// Only the beds depend on the room, so the type list is left alone.
        /// </summary>
        protected void roomNameList_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadBedRoomList();
        }

        protected void bedRoomList_SelectedIndexChanged(object sender, EventArgs e)
        {
           

        }

        /// <summary>
        /// Marks the query-string patient's row as 'Check-Out' at once, separately from submit. A
        /// later submit writes CheckOut.Text back over this status.
        /// </summary>
        protected void CheckOut_CheckedChanged(object sender, EventArgs e)
        {
            conn.Open();
            SqlCommand command = conn.CreateCommand();

            command.CommandType = System.Data.CommandType.Text;
            command.CommandText = "Update RoomDetail SET RoomDetail_Status= ('Check-Out') Where RoomDetail_IDP=@IDP ";
            command.Parameters.AddWithValue("@IDP", Request.QueryString["RoomDetail_IDP"] ?? "");
            command.ExecuteNonQuery();
            conn.Close();

        }
        /// <summary>
        /// DataBind reads the open reader, so the connection may only close after binding.
        /// </summary>
        public void GetTypeRoom()
        {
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
        /// Reads typeRoomList.SelectedValue, so the type list must already be bound and selected.
        /// </summary>
        public void LoadroomNameList()
        {
            conn.Open();
            SqlCommand command = conn.CreateCommand();
            command.CommandType = System.Data.CommandType.Text;
            command.CommandText = "select * from Room Where TypeRoomID = @TypeRoomID ";
            command.Parameters.AddWithValue("@TypeRoomID", typeRoomList.SelectedValue);
            roomNameList.DataSource = command.ExecuteReader();
            roomNameList.DataValueField = "IDR";
            roomNameList.DataTextField = "RoomName";
            roomNameList.DataBind();

            conn.Close();

        }

        /// <summary>
        /// Lists the beds of the selected room. The IDBed value chosen here is what submit stores
        /// as RoomDetail_IDB.
        /// </summary>
        public void LoadBedRoomList()
        {
            conn.Open();
            SqlCommand command = conn.CreateCommand();
            command.CommandType = System.Data.CommandType.Text;
            command.CommandText = "select * from Bed Where IDR = @IDR ";
            command.Parameters.AddWithValue("@IDR", roomNameList.SelectedValue);
            bedRoomList.DataSource = command.ExecuteReader();
            bedRoomList.DataValueField = "IDBed";
            bedRoomList.DataTextField = "BedName";
            bedRoomList.DataBind();


            conn.Close();
        }
    }
}
