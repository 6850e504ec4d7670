<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="WebApplication5.Login" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>เข้าสู่ระบบ</title>
</head>
<body>
<form id="form1" runat="server">
    <h2>เข้าสู่ระบบ</h2>
    <p><asp:Label ID="Label1" runat="server" Text="ชื่อผู้ใช้" /> <asp:TextBox ID="UserName" runat="server" /></p>
    <p><asp:Label ID="Label2" runat="server" Text="รหัสผ่าน" /> <asp:TextBox ID="PassWord" runat="server" TextMode="Password" /></p>
    <p><asp:CheckBox ID="CheckRememberMe" runat="server" Text="จดจำฉัน" /></p>
    <asp:Button ID="Button1" runat="server" Text="เข้าสู่ระบบ" OnClick="Button1_Click" />
    <asp:Button ID="forgotPass" runat="server" Text="ลืมรหัสผ่าน" />
</form>
</body>
</html>
