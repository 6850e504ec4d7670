<%@ Page Language="C#" MasterPageFile="~/MasterPage1.Master" AutoEventWireup="true" CodeBehind="editTypeRoom.aspx.cs" Inherits="WebApplication5.editTypeRoom" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<form id="form1" runat="server">
    <h2><asp:Label ID="Label3" runat="server" Text="แก้ไขประเภทห้อง" /></h2>
    <asp:Label ID="Label2" runat="server" Text="ชื่อประเภทห้อง" />
    <asp:TextBox ID="nameTypeRoom" runat="server" />
    <asp:Button ID="updateTypeRoom" runat="server" Text="บันทึก" OnClick="updateTypeRoom_Click" />
</form>
</asp:Content>
