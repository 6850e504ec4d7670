namespace WebApplication5
{
    public partial class Defualt
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label showRoomTotal;
        protected global::System.Web.UI.WebControls.Label showCountReserve;
        protected global::System.Web.UI.WebControls.Label showTypeRoomTotal;
        protected global::System.Web.UI.WebControls.Label showBedTotal;
        protected global::System.Web.UI.WebControls.Label showBedReady;
        protected global::System.Web.UI.WebControls.Label showBedUnReady;
    }
}
