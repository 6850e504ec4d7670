namespace WebApplication5
{

    public partial class MasterPage
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder3;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;
    }
}
