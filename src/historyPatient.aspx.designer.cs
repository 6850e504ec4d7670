namespace WebApplication5
{
    public partial class historyPatient
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.TextBox searchHistory;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
    }
}
