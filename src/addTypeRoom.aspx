<%@ Page Language="C#" MasterPageFile="~/MasterPage1.Master" AutoEventWireup="true" CodeBehind="addTypeRoom.aspx.cs" Inherits="WebApplication5.addTypeRoom" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<form id="form1" runat="server">
    <h2><asp:Label ID="Label3" runat="server" Text="เพิ่มประเภทห้อง" /></h2>
    <asp:Label ID="Label2" runat="server" Text="ชื่อประเภทห้อง" />
    <asp:TextBox ID="nameTypeRoom" runat="server" />
    <asp:Button ID="submitTypeRoom" runat="server" Text="บันทึก" OnClick="submitTypeRoom_Click" />
</form>
</asp:Content>
