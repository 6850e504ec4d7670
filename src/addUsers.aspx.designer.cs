namespace WebApplication5
{
    public partial class addUsers
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.TextBox userName;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.TextBox passUser;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.TextBox confirmPass;
        protected global::System.Web.UI.WebControls.TextBox emailUser;
        protected global::System.Web.UI.WebControls.TextBox confirmEmailUser;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::System.Web.UI.WebControls.RadioButton ADMIN;
        protected global::System.Web.UI.WebControls.HiddenField statusUser;
        protected global::System.Web.UI.WebControls.Button submitUser;
    }
}
