/*
 * Registers a new patient and shows the next patient number on the form. On the first request, and
 * again after each insert, autoGenPatientID counts the Patient rows and displays that count plus
 * one. The submit handler inserts the five form values and reports the result through a script
 * alert written into the response. It then refreshes the number and empties the inputs.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using System.Web.Configuration;

namespace WebApplication5
{
    public partial class addPatient : System.Web.UI.Page
    {
        /// <summary>
        /// This field is not assigned in this class, so it is null, and string concatenation treats
        /// it as empty in front of the number.
        /// </summary>
        private string autoIDP;

        //ConnectionStrings
        private SqlConnection conn = new SqlConnection(
           WebConfigurationManager.ConnectionStrings["DatabaseHospital"].ConnectionString);

        protected void Page_Load(object sender, EventArgs e)
        {
           
            if (!IsPostBack)
            {
                autoGenPatientID();
            }
        }

        private void autoGenPatientID()
        {
            //show patientID auto
            conn.Open();
            SqlCommand countPatient = conn.CreateCommand();
            countPatient.CommandType = System.Data.CommandType.Text;
            countPatient.CommandText = "Select Count(IDP) From Patient";
            Int32 count_Patient = Convert.ToInt32(countPatient.ExecuteScalar());
            conn.Close();
            // With 41 patients the label shows 42. The number is only displayed, because the
            // insert below sends no IDP column.
            int idPatient = count_Patient;
            idPatient++;
            autoPatientID.Text = autoIDP + idPatient;
        }

        protected void submitAddPatient_Click(object sender, EventArgs e)
        {
          
            conn.Open();
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.CommandText = "insert into Patient (IDNumber,PName,Gender,Address,Tel)" +
                "values (@IDNumber,@PName,@Gender,@Address,@Tel)";
            // The values go in as parameters, so text typed into the form is sent as data and not
            // as part of the SQL text.
            cmd.Parameters.AddWithValue("@IDNumber", IDcardPatient.Text);
            cmd.Parameters.AddWithValue("@PName", namePatient.Text);
            // The Text of a RadioButtonList is the value of its selected item, or an empty string
            // when nothing is selected.
            cmd.Parameters.AddWithValue("@Gender", genderSelect.Text);
            cmd.Parameters.AddWithValue("@Address", addrPatient.Text);
            cmd.Parameters.AddWithValue("@Tel", telPatient.Text);
            Int32 i = cmd.ExecuteNonQuery();

            // ExecuteNonQuery returns the number of rows inserted, so 1 leads to the success alert
            // and 0 to the failure alert.
            if (i != 0)
            {
                Response.Write("<script>alert('เพิ่มผู้ป่วยใหม่เรียบร้อย')</script>");

            }
            else
            {
                Response.Write("<script>alert('ไม่สามารถเพิ่มข้อมูลได้')</script>");
            }
            conn.Close();
            // Recounting after the insert moves the shown number on, for example from 42 to 43.
            autoGenPatientID();
            ClearTextBox();
        }

        private void ClearTextBox()
        {
            IDcardPatient.Text = "";
            namePatient.Text = "";
            // ClearSelection leaves no gender chosen, so the next submit sends an empty Gender
            // unless one is picked.
            genderSelect.ClearSelection();
            addrPatient.Text = "";
            telPatient.Text = "";
        }

    }
}
