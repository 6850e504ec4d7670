/*
 * Creates a user account from the form and shows it on Users.aspx. The click handler stops when
 * page validation fails and turns the ADMIN radio button into "1" or "0". It then inserts the
 * name, password, email, admin flag and hidden status value. Finally it redirects with the saved
 * values, without the password, in the query string.
 */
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

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Saves the user when both confirmations match, then shows the user on Users.aspx.
        /// </summary>
        protected void submitUser_Click(object sender, EventArgs e)
        {
            // For a button postback, ASP.NET runs the validators before the click event, so input
            // that fails validation returns here before any database call.
            if (!Page.IsValid)
            {
                return;
            }
            // Checked gives "1" and unchecked gives "0". The same string goes both into the insert
            // and into the ADMIN query parameter.
            string admin = ADMIN.Checked ? "1" : "0";
            conn.Open();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.CommandText = "insert into Users (userName,passUser,emailUser,ADMIN,statusUser) values (@userName,@passUser,@emailUser,@ADMIN,@statusUser)";
            cmd.Parameters.AddWithValue("@userName", userName.Text);
            cmd.Parameters.AddWithValue("@passUser", passUser.Text);
            cmd.Parameters.AddWithValue("@emailUser", emailUser.Text);
            cmd.Parameters.AddWithValue("@ADMIN", admin);
            cmd.Parameters.AddWithValue("@statusUser", statusUser.Value);
            cmd.ExecuteNonQuery();
            conn.Close();
            // UrlEncode escapes characters such as &, = and spaces in each value, so each one
            // arrives as its own query parameter.
            Response.Redirect("Users.aspx?userName=" + HttpUtility.UrlEncode(userName.Text) + "&emailUser=" + HttpUtility.UrlEncode(emailUser.Text)
                + "&ADMIN=" + admin + "&statusUser=" + HttpUtility.UrlEncode(statusUser.Value));
        }
    }
}
