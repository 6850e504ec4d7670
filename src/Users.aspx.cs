/*
 * Copies four query-string values into labels. Each value is HTML-encoded so text from the URL is
 * shown literally rather than parsed as markup.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

namespace WebApplication5
{
    public partial class Users : System.Web.UI.Page
    {
       
        protected void Page_Load(object sender, EventArgs e)
        {
            // A missing key leaves the label empty.
            userName.Text = HttpUtility.HtmlEncode(Request.QueryString["userName"]);
            emailUser.Text = HttpUtility.HtmlEncode(Request.QueryString["emailUser"]);
            ADMIN.Text = HttpUtility.HtmlEncode(Request.QueryString["ADMIN"]);
            statusUser.Text = HttpUtility.HtmlEncode(Request.QueryString["statusUser"]);

        }
    }
}
