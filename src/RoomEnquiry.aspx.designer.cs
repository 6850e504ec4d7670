namespace WebApplication5
{

    public partial class RoomEnquriy
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Label Label3;

        protected global::System.Web.UI.WebControls.DropDownList typeRoomList;
    }
}
