namespace WebApplication5
{
    public partial class addPatient
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Label autoPatientID;
        protected global::System.Web.UI.WebControls.TextBox namePatient;
        protected global::System.Web.UI.WebControls.TextBox IDcardPatient;
        protected global::System.Web.UI.WebControls.TextBox addrPatient;
        protected global::System.Web.UI.WebControls.TextBox telPatient;
        protected global::System.Web.UI.WebControls.RadioButtonList genderSelect;
        protected global::System.Web.UI.WebControls.Button cancelAddPatient;
        protected global::System.Web.UI.WebControls.Button submitAddPatient;
    }
}
