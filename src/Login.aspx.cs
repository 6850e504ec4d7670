/*
 * Checks a user name and password against the Users table. On a match it issues a
 * forms-authentication cookie and sends the browser to the configured default URL. Otherwise it
 * writes an alert and the page stays put.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

namespace WebApplication5
{
    public partial class Login : System.Web.UI.Page
    {
       
        SqlConnection conn = new SqlConnection(System.Web.Configuration.WebConfigurationManager.ConnectionStrings["DatabaseHospital"].ConnectionString);


        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Signs in when the name and password match a user; a ticked CheckRememberMe makes the
        /// cookie outlive the browser session.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            conn.Open();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.CommandText = "Select Count(UserID) From Users Where userName=@userName AND passUser=@passUser";
            cmd.Parameters.AddWithValue("@userName", UserName.Text);
            cmd.Parameters.AddWithValue("@passUser", PassWord.Text);
            // Any non-zero count signs in, including a count above 1 when duplicate rows match.
            Int32 i = Convert.ToInt32(cmd.ExecuteScalar());
            // Closed before the branch because the redirect ends the request.
            conn.Close();

            if (i != 0)
            {
                FormsAuthentication.SetAuthCookie(UserName.Text, CheckRememberMe.Checked);
                Response.Redirect(FormsAuthentication.DefaultUrl);
            }
            else
            {
                Response.Write("<script>alert('ชื่อผู้ใช้หรือรหัสผ่านไม่ถูกต้อง')</script>");
            }
        }

    }
}
