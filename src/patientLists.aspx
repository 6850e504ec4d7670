<%@ Page Language="C#" MasterPageFile="~/MasterPage1.Master" AutoEventWireup="true" CodeBehind="patientLists.aspx.cs" Inherits="WebApplication5.patientLists" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<form id="form1" runat="server">
    <h2><asp:Label ID="Label3" runat="server" Text="ผู้ป่วย" /></h2>
    <asp:Button ID="addNewPatient" runat="server" Text="เพิ่มผู้ป่วย" PostBackUrl="~/addPatient.aspx" />
    <asp:TextBox ID="searchRoom" runat="server" />
    <table>
        <tr><th>รหัสผู้ป่วย</th><th>ชื่อ</th><th>เพศ</th><th>โทรศัพท์</th><th></th></tr>
        <%= loadPatient() %>
    </table>
</form>
</asp:Content>
