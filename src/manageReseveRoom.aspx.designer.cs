namespace WebApplication5
{

    public partial class manageReseveRoom
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.Label Label2;

        protected global::System.Web.UI.WebControls.TextBox namePatient;

        protected global::System.Web.UI.WebControls.Label Label4;

        protected global::System.Web.UI.WebControls.TextBox dateTimeLocal;

        protected global::System.Web.UI.WebControls.Label Label5;

        protected global::System.Web.UI.WebControls.RadioButtonList selectTypeRoom;

        protected global::System.Web.UI.WebControls.Label statusRoom;

        protected global::System.Web.UI.WebControls.Label statusRoomResult1;

        protected global::System.Web.UI.WebControls.Label statusRoomResult2;

        protected global::System.Web.UI.WebControls.Button ButtonSubmit;

        protected global::System.Web.UI.WebControls.Button ButtonReset;
    }
}
