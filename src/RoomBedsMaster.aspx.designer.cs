namespace WebApplication5
{

    public partial class RoomBedsMaster
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Label Label3;

        protected global::System.Web.UI.WebControls.Button addNewRoom;

        protected global::System.Web.UI.WebControls.TextBox searchRoom;

        protected global::System.Web.UI.WebControls.GridView RoomBedList;

        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource1;
    }
}
