using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Web.Configuration;

namespace WebApplication5
{
    public partial class historyPatient : System.Web.UI.Page
    {
        /// <summary>
        /// Declared only; the page loads no data.
        /// </summary>
        private SqlConnection conn = new SqlConnection(
          WebConfigurationManager.ConnectionStrings["DatabaseHospital"].ConnectionString);

        /// <summary>
        /// No load logic; the search box and link do nothing server-side here.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
