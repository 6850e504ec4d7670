/*
 * Shows all TypeRoom rows in GridView1, rebinding from a fresh DataSet on every request, including
 * postbacks. A repeater item-bound handler copies each item's TypeName field into a TypeName label
 * when the item's template has one. Page_Unload closes the shared connection at the end of the
 * request.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;

namespace WebApplication5
{
    public partial class roomType : System.Web.UI.Page
    {
        SqlConnection conn = new SqlConnection(System.Web.Configuration.WebConfigurationManager.ConnectionStrings["DatabaseHospital"].ConnectionString);

     
         


        protected void Page_Load(object sender, EventArgs e)
        {
            BindData();

        }

        public void LoadTypeRoom2()
        {




        }

        /// <summary>
        /// FindControl returns null for items whose template has no TypeName label, such as
        /// headers. Those items are skipped, so DataBinder.Eval never runs on them.
        /// </summary>
        protected void TypeRoomList_ItemDataBound(Object sender, RepeaterItemEventArgs e)
        {
               Label lbl;
            lbl = (Label)e.Item.FindControl("TypeName"); 
            if (lbl != null)
            {
                lbl.Text = DataBinder.Eval(e.Item.DataItem, "TypeName").ToString();
            }
        }


        protected void TypeRoomList_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            conn.Open();
            SqlCommand command = conn.CreateCommand();
            command.CommandType = System.Data.CommandType.Text;
            command.CommandText = "Select * From TypeRoom";
            conn.Close();

        }

        /// <summary>
        /// The connection is opened before Fill, so Fill leaves it open. The explicit Close after
        /// binding is what releases it.
        /// </summary>
        private void BindData()
        {
            conn.Open();
            SqlCommand command = conn.CreateCommand();
            command.CommandType = System.Data.CommandType.Text;
            command.CommandText = "Select * From TypeRoom";

            SqlDataAdapter adap = new SqlDataAdapter(command);
            DataSet objDS = new DataSet();
            adap.Fill(objDS, "TypeRoom");
            // A DataSet source shows its first table, here the single table Fill named TypeRoom.
            GridView1.DataSource = objDS;
            GridView1.DataBind();
          
            conn.Close();
        }

        /// <summary>
        /// Close on an already closed connection is allowed. Setting conn to null ends its use for
        /// this page instance.
        /// </summary>
        private void Page_Unload()
        {
            conn.Close();
            conn = null;
        }

    }

}
