using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Web.Configuration;

namespace WebApplication5
{
    public partial class addUsers : System.Web.UI.Page
    {

        private SqlConnection conn = new SqlConnection(
         WebConfigurationManager.ConnectionStrings["DatabaseHospital"].ConnectionString);

        /// <summary>
        /// No data is loaded; the form renders with empty fields.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clicking submit saves nothing.
        /// </summary>
        protected void submitUser_Click(object sender, EventArgs e)
        {
        }
    }
}
