using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

namespace WebApplication5
{
    public partial class Login : System.Web.UI.Page
    {
       
        SqlConnection conn = new SqlConnection("Data Source=dbhost.example\\HOSPITALBED; Initial Catalog=DatabaseHospital; Integrated Security=True ");


        protected void Page_Load(object sender, EventArgs e)
        {

        }

    }
}
