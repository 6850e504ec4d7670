namespace WebApplication5
{

    public partial class Users
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Label Label3;

        protected global::System.Web.UI.WebControls.Button addNewUser;

        protected global::System.Web.UI.WebControls.TextBox searchUsers;

        protected global::System.Web.UI.WebControls.Label UserID;

        protected global::System.Web.UI.WebControls.Label userName;

        protected global::System.Web.UI.WebControls.Label emailUser;

        protected global::System.Web.UI.WebControls.Label ADMIN;

        protected global::System.Web.UI.WebControls.Label statusUser;

        protected global::System.Web.UI.WebControls.LinkButton LinkButton1;

        protected global::System.Web.UI.WebControls.LinkButton LinkButton2;
    }
}
