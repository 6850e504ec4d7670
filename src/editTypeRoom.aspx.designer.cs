namespace WebApplication5
{
    public partial class editTypeRoom
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.TextBox nameTypeRoom;
        protected global::System.Web.UI.WebControls.Button updateTypeRoom;
    }
}
