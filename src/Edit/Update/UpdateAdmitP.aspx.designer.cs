namespace WebApplication5.Edit.Update
{

    public partial class UpdateAdmitP
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Label Label3;

        protected global::System.Web.UI.WebControls.LinkButton LinkButton2;

        protected global::System.Web.UI.WebControls.HyperLink admitBed;

        protected global::System.Web.UI.WebControls.Panel Panel1;

        protected global::System.Web.UI.WebControls.Label Label2;

        protected global::System.Web.UI.WebControls.TextBox searchIDP;

        protected global::System.Web.UI.WebControls.Button Button1;

        protected global::System.Web.UI.WebControls.Label namePatient;

        protected global::System.Web.UI.WebControls.DropDownList typeRoomList;

        protected global::System.Web.UI.WebControls.DropDownList roomNameList;

        protected global::System.Web.UI.WebControls.DropDownList bedRoomList;

        protected global::System.Web.UI.WebControls.RadioButton CheckOut;

        protected global::System.Web.UI.WebControls.Button submitAdmit;
    }
}
