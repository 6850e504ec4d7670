namespace WebApplication5
{
    public partial class addRoomBeds
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.TextBox noBed;
        protected global::System.Web.UI.WebControls.DropDownList roomNumberList;
        protected global::System.Web.UI.WebControls.Button cancelAddBed;
        protected global::System.Web.UI.WebControls.Button submitNewBed;
    }
}
