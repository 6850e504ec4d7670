/*
 * Lists reservations. LoadReserveList reads name, date, room type and status from ReserveDetail
 * and returns them as numbered HTML table rows. ReserveList_ItemDataBound fills a repeater item's
 * labels from the same columns plus Reserve_ID. Page_Load calls LoadReserveList on every request,
 * including postbacks.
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
    public partial class approveLists : System.Web.UI.Page
    {

        private SqlConnection conn = new SqlConnection(
         WebConfigurationManager.ConnectionStrings["DatabaseHospital"].ConnectionString);

        protected void Page_Load(object sender, EventArgs e)
        {
            // The returned string is not kept, and each call runs the query again, so rendering
            // the rows from the markup costs another round trip.
            LoadReserveList();
        
        }

        public string LoadReserveList()
        {
            string streader = "";
            conn.Open();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.CommandText = "select Reserve_Name,Reserve_Date,Reserve_TypeRoom,Reserve_Status from ReserveDetail";

            SqlDataReader drlist;

            drlist = cmd.ExecuteReader();
            // Numbering starts at 1 and is incremented after each row is written, so three
            // reservations are numbered 1, 2 and 3.
            int iCount = 1;
            while (drlist.Read())
            {
                string reserve_Name = drlist.GetString(0);
                // GetDateTime requires a date column. ToString then formats the date with the
                // current thread's culture.
                string reserve_Date = drlist.GetDateTime(1).ToString();
                string reserve_Type = drlist.GetString(2);
                // Every column read here must be non-NULL, since GetString and GetDateTime throw
                // on a NULL value.
                string reserve_Status = drlist.GetString(3);

                streader = streader + "<tr>";

                // The row number is an int, so it needs no encoding, while the text columns are
                // HTML-encoded.
                streader = streader + "<td>" + iCount + "</td>";
                streader = streader + "<td>" + HttpUtility.HtmlEncode(reserve_Name) + "</td>";
                streader = streader + "<td>" + HttpUtility.HtmlEncode(reserve_Date) + "</td>";
                streader = streader + "<td>" + HttpUtility.HtmlEncode(reserve_Type) + "</td>";
                streader = streader + "<td>" + HttpUtility.HtmlEncode(reserve_Status) + "</td>";
                streader = streader + "</tr>";
                iCount++;

            }

            conn.Close();
            return streader;
        }
        /// <summary>
        /// Handles each repeater item as it is bound. Each label is filled only when the item's
        /// template contains it, which keeps items without data out of the Eval calls.
        /// </summary>
        protected void ReserveList_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {

            //Find the Label control and Set the Value
            Label Reserve_ID = (Label)e.Item.FindControl("Reserve_ID");
            if (Reserve_ID != null)
            {
                // ToString on a DBNull result gives an empty string, so a NULL column produces an
                // empty label.
                Reserve_ID.Text = HttpUtility.HtmlEncode(DataBinder.Eval(e.Item.DataItem, "Reserve_ID").ToString());
            }

            Label Reserve_Name = (Label)e.Item.FindControl("Reserve_Name");
            if (Reserve_Name != null)
            {
                Reserve_Name.Text = HttpUtility.HtmlEncode(DataBinder.Eval(e.Item.DataItem, "Reserve_Name").ToString());  //Retrieve the Column Value to the Text Property of the Label Control
            }
                
            Label Reserve_Date = (Label)e.Item.FindControl("Reserve_Date");
            if (Reserve_Date != null)
            {
                Reserve_Date.Text = HttpUtility.HtmlEncode(DataBinder.Eval(e.Item.DataItem, "Reserve_Date").ToString());  //Retrieve the Column Value to the Text Property of the Label Control
            }

            Label Reserve_TypeRoom = (Label)e.Item.FindControl("Reserve_TypeRoom");
            if (Reserve_TypeRoom != null)
            {
                Reserve_TypeRoom.Text = HttpUtility.HtmlEncode(DataBinder.Eval(e.Item.DataItem, "Reserve_TypeRoom").ToString());  //Retrieve the Column Value to the Text Property of the Label Control
            }

            Label Reserve_Status = (Label)e.Item.FindControl("Reserve_Status");
            if (Reserve_Status != null)
            {
                Reserve_Status.Text = HttpUtility.HtmlEncode(DataBinder.Eval(e.Item.DataItem, "Reserve_Status").ToString());  //Retrieve the Column Value to the Text Property of the Label Control
            }

            HyperLink LinkEdit = (HyperLink)e.Item.FindControl("LinkEdit");
            if (LinkEdit != null)
            {
            }
        }

        /// <summary>
        /// Closes the connection if it is still open and clears the field. Close on a connection
        /// that is already closed does nothing.
        /// </summary>
        private void Page_Unload()
        {
            conn.Close();
            conn = null;
        }

        protected void ReserveList_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            
        }

    }
}
