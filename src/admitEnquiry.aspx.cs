/*
 * Shows the admission records. On the first request BindData binds every RoomDetail row to the
 * admitList repeater. The repeater's ItemDataBound handler fills each item's labels and builds an
 * edit link that carries the row's values to Edit/Update/UpdateAdmitP.aspx. Separately,
 * ListRoomStatus joins patients, rooms, beds and admissions and returns HTML table rows as a
 * string. Both open the one shared connection and close it before returning, so they must run one
 * after the other.
 */
using System;
using System.Text;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Data.SqlClient;
using WebApplication5;

namespace WebApplication5
{
    public partial class admitEnquiry : System.Web.UI.Page
    {

        private SqlDataAdapter dtReader;
        private SqlConnection conn = new SqlConnection(
         System.Web.Configuration.WebConfigurationManager.ConnectionStrings["DatabaseHospital"].ConnectionString);

        protected void Page_Load(object sender, EventArgs e)
        {
            // The repeater is bound only on the first request, so the RoomDetail query runs once
            // per visit and not on every postback.
            if (!this.Page.IsPostBack)
            {
                BindData();
            }
        }

        public string ListRoomStatus()
        {

            string strreader = "";
            conn.Open();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.Text;
            // The bed is the one the patient's admission holds, so each admission is one row.
            cmd.CommandText = "select p.PName,r.RoomName,b.BedName,r.RoomStatusName from Patient p, Room r, Bed b, RoomDetail d Where r.IDR = p.IDR AND r.IDR = b.IDR AND d.RoomDetail_IDP = p.IDP AND d.RoomDetail_IDB = b.IDBed ";
            SqlDataReader drlist;
            drlist = cmd.ExecuteReader();
            int iCount = 1;
            while (drlist.Read())
            {
                // GetString throws on a NULL column, so every selected column must hold a value
                // for the loop to finish.
                string pName = drlist.GetString(0);
                string roomName = drlist.GetString(1);
                string bedName = drlist.GetString(2);
                string roomStatusName = drlist.GetString(3);
                iCount++;
                // Rows are appended in reader order, each as one <tr> with four cells. When there
                // are no rows, the method returns an empty string.
                strreader = strreader + "<tr>";


                // HtmlEncode turns characters such as < and & into entities, so stored values
                // display as text inside the table.
                strreader = strreader + "<td>" + HttpUtility.HtmlEncode(pName) + "</td>";
                strreader = strreader + "<td>" + HttpUtility.HtmlEncode(roomName) + "</td>";
                strreader = strreader + "<td>" + HttpUtility.HtmlEncode(bedName) + "</td>";           
                strreader = strreader + "<td>" + HttpUtility.HtmlEncode(roomStatusName) + "</td>";
                strreader = strreader + "</tr>";

            }

            conn.Close();
            return strreader;
        }

        public void SearchPatientID()
        {
        }
        /// <summary>
        /// Runs once for each repeater item as BindData binds it. Each control lookup is guarded,
        /// so an item whose template lacks that control, such as a header, skips the Eval for it.
        /// </summary>
        protected void admitList_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {

            //Find the Label control and Set the Value
            Label RoomDetail_IDP = (Label)e.Item.FindControl("RoomDetail_IDP");
            if (RoomDetail_IDP != null)
            {
                // Eval reads the column by name from the bound record, and ToString turns the
                // numeric id into text before encoding.
                RoomDetail_IDP.Text = HttpUtility.HtmlEncode(DataBinder.Eval(e.Item.DataItem, "RoomDetail_IDP").ToString());
            }

            Label RoomDetail_PName = (Label)e.Item.FindControl("RoomDetail_PName");
            if (RoomDetail_PName != null)
            {
                // The direct cast requires RoomDetail_PName to hold text in every row, whereas the
                // id columns go through ToString.
                RoomDetail_PName.Text = HttpUtility.HtmlEncode((string)DataBinder.Eval(e.Item.DataItem, "RoomDetail_PName"));  //Retrieve the Column Value to the Text Property of the Label Control
            }
            

            Label RoomDetail_IDT = (Label)e.Item.FindControl("RoomDetail_IDT");
            if (RoomDetail_IDT != null)
            {
                RoomDetail_IDT.Text = HttpUtility.HtmlEncode(DataBinder.Eval(e.Item.DataItem, "RoomDetail_IDT").ToString());  //Retrieve the Column Value to the Text Property of the Label Control
            }

            Label RoomDetail_IDR = (Label)e.Item.FindControl("RoomDetail_IDR");
            if (RoomDetail_IDR != null)
            {
                RoomDetail_IDR.Text = HttpUtility.HtmlEncode(DataBinder.Eval(e.Item.DataItem, "RoomDetail_IDR").ToString());  //Retrieve the Column Value to the Text Property of the Label Control
            }

            Label RoomDetail_IDB = (Label)e.Item.FindControl("RoomDetail_IDB");
            if (RoomDetail_IDB != null)
            {
                RoomDetail_IDB.Text = HttpUtility.HtmlEncode(DataBinder.Eval(e.Item.DataItem, "RoomDetail_IDB").ToString());  //Retrieve the Column Value to the Text Property of the Label Control
            }

            Label RoomDetail_Status = (Label)e.Item.FindControl("RoomDetail_Status");
            if (RoomDetail_Status != null)
            {
                RoomDetail_Status.Text = HttpUtility.HtmlEncode((string)DataBinder.Eval(e.Item.DataItem, "RoomDetail_Status"));  //Retrieve the Column Value to the Text Property of the Label Control
            }

            HyperLink LinkEdit = (HyperLink)e.Item.FindControl("LinkEdit");
            if (LinkEdit != null)
            {
                LinkEdit.Text = "แก้ไข";
                // The link carries the whole row as six query parameters. Each value is
                // URL-encoded, so names containing & or spaces arrive intact.
                LinkEdit.NavigateUrl = "Edit/Update/UpdateAdmitP.aspx?RoomDetail_IDP=" + HttpUtility.UrlEncode(DataBinder.Eval(e.Item.DataItem, "RoomDetail_IDP").ToString())
                    + "&RoomDetail_PName=" + HttpUtility.UrlEncode(DataBinder.Eval(e.Item.DataItem, "RoomDetail_PName").ToString())
                    + "&RoomDetail_IDT=" + HttpUtility.UrlEncode(DataBinder.Eval(e.Item.DataItem, "RoomDetail_IDT").ToString())
                    + "&RoomDetail_IDR=" + HttpUtility.UrlEncode(DataBinder.Eval(e.Item.DataItem, "RoomDetail_IDR").ToString())
                    + "&RoomDetail_IDB=" + HttpUtility.UrlEncode(DataBinder.Eval(e.Item.DataItem, "RoomDetail_IDB").ToString())
                    + "&RoomDetail_Status=" + HttpUtility.UrlEncode(DataBinder.Eval(e.Item.DataItem, "RoomDetail_Status").ToString());
            }
        }

        /// <summary>
        /// Binds the reader directly. The repeater reads all rows during DataBind, which is why the
        /// reader can be closed straight afterwards.
        /// </summary>
        private void BindData()
        {


            conn.Open();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.CommandText = "Select * From RoomDetail";

            SqlDataReader drListdata;
            drListdata = cmd.ExecuteReader();
            admitList.DataSource = drListdata;
            admitList.DataBind();
            drListdata.Close();
            // Closed here: ListRoomStatus opens the same connection again while the page renders.
            conn.Close();
            drListdata = null;
        }

        /// <summary>
        /// Closes the connection if it is still open and drops the reference. Close on a connection
        /// that is already closed does nothing.
        /// </summary>
        private void Page_Unload()
        {
            conn.Close();
            conn = null;
        }

    }
}
