<%@ Page Language="C#" MasterPageFile="~/MasterPage1.Master" AutoEventWireup="true" CodeBehind="RoomMaster.aspx.cs" Inherits="WebApplication5.RoomMaster" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<form id="form1" runat="server">
    <h2><asp:Label ID="Label3" runat="server" Text="ห้อง" /></h2>
    <asp:Button ID="addNewRoom" runat="server" Text="เพิ่มห้อง" PostBackUrl="~/addRoomMaster.aspx" />
    <asp:TextBox ID="searchRoom" runat="server" />
    <table>
        <tr><th>ห้อง</th><th>ประเภทห้อง</th></tr>
        <%= LoadRoomList() %>
    </table>
</form>
</asp:Content>
