<%@ Page Language="C#" MasterPageFile="~/MasterPage1.Master" AutoEventWireup="true" CodeBehind="addPatient.aspx.cs" Inherits="WebApplication5.addPatient" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<form id="form1" runat="server">
    <h2><asp:Label ID="Label1" runat="server" Text="เพิ่มผู้ป่วย" /></h2>
    <p>รหัสผู้ป่วย <asp:Label ID="autoPatientID" runat="server" /></p>
    <p>ชื่อ-นามสกุล <asp:TextBox ID="namePatient" runat="server" /></p>
    <p>เลขบัตรประชาชน <asp:TextBox ID="IDcardPatient" runat="server" /></p>
    <p>ที่อยู่ <asp:TextBox ID="addrPatient" runat="server" /></p>
    <p>โทรศัพท์ <asp:TextBox ID="telPatient" runat="server" /></p>
    <asp:RadioButtonList ID="genderSelect" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal">
        <asp:ListItem>ชาย</asp:ListItem>
        <asp:ListItem>หญิง</asp:ListItem>
    </asp:RadioButtonList>
    <p>
        <asp:Button ID="cancelAddPatient" runat="server" Text="ยกเลิก" PostBackUrl="~/patientLists.aspx" />
        <asp:Button ID="submitAddPatient" runat="server" Text="บันทึก" OnClick="submitAddPatient_Click" />
    </p>
</form>
</asp:Content>
