<%@ Page Language="C#" MasterPageFile="~/MasterPage1.Master" AutoEventWireup="true" CodeBehind="addUsers.aspx.cs" Inherits="WebApplication5.addUsers" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<form id="form1" runat="server">
    <h2><asp:Label ID="Label1" runat="server" Text="เพิ่มผู้ใช้" /></h2>
    <p><asp:Label ID="Label2" runat="server" Text="ชื่อผู้ใช้" /> <asp:TextBox ID="userName" runat="server" /></p>
    <p><asp:Label ID="Label3" runat="server" Text="รหัสผ่าน" /> <asp:TextBox ID="passUser" runat="server" TextMode="Password" /></p>
    <p><asp:Label ID="Label4" runat="server" Text="ยืนยันรหัสผ่าน" /> <asp:TextBox ID="confirmPass" runat="server" TextMode="Password" />
        <asp:CompareValidator ID="comparePass" runat="server" ControlToValidate="confirmPass" ControlToCompare="passUser" ErrorMessage="รหัสผ่านไม่ตรงกัน" /></p>
    <p>อีเมล <asp:TextBox ID="emailUser" runat="server" /></p>
    <p>ยืนยันอีเมล <asp:TextBox ID="confirmEmailUser" runat="server" />
        <asp:CompareValidator ID="compareEmail" runat="server" ControlToValidate="confirmEmailUser" ControlToCompare="emailUser" ErrorMessage="อีเมลไม่ตรงกัน" /></p>
    <p><asp:Label ID="Label5" runat="server" Text="ผู้ดูแลระบบ" /> <asp:RadioButton ID="ADMIN" runat="server" /></p>
    <asp:HiddenField ID="statusUser" runat="server" Value="ใช้งาน" />
    <asp:Button ID="submitUser" runat="server" Text="บันทึก" OnClick="submitUser_Click" />
</form>
</asp:Content>
