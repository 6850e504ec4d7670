<%@ Page Language="C#" MasterPageFile="~/MasterPage1.Master" AutoEventWireup="true" CodeBehind="Users.aspx.cs" Inherits="WebApplication5.Users" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<form id="form1" runat="server">
    <h2><asp:Label ID="Label3" runat="server" Text="ผู้ใช้" /></h2>
    <asp:Button ID="addNewUser" runat="server" Text="เพิ่มผู้ใช้" PostBackUrl="~/addUsers.aspx" />
    <asp:TextBox ID="searchUsers" runat="server" />
    <table>
        <tr><th>รหัส</th><th>ชื่อผู้ใช้</th><th>อีเมล</th><th>ผู้ดูแลระบบ</th><th>สถานะ</th></tr>
        <tr>
            <td><asp:Label ID="UserID" runat="server" /></td>
            <td><asp:Label ID="userName" runat="server" /></td>
            <td><asp:Label ID="emailUser" runat="server" /></td>
            <td><asp:Label ID="ADMIN" runat="server" /></td>
            <td><asp:Label ID="statusUser" runat="server" /></td>
        </tr>
    </table>
    <asp:LinkButton ID="LinkButton1" runat="server" Text="หน้าหลัก" PostBackUrl="~/Defualt.aspx" /> |
    <asp:LinkButton ID="LinkButton2" runat="server" Text="เข้าสู่ระบบ" PostBackUrl="~/Login.aspx" />
</form>
</asp:Content>
