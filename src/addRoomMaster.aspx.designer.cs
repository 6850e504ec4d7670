namespace WebApplication5
{
    public partial class addRoomMaster
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.TextBox noRoom;
        protected global::System.Web.UI.WebControls.DropDownList typeRoomList;
        protected global::System.Web.UI.WebControls.Button cancelNewRoom;
        protected global::System.Web.UI.WebControls.Button submitNewRoom;
    }
}
