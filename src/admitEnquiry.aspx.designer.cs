namespace WebApplication5
{
    public partial class admitEnquiry
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.Repeater admitList;
        protected global::System.Web.UI.WebControls.GridView admitList1;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource1;
    }
}
