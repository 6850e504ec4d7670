<%@ Page Language="C#" MasterPageFile="~/MasterPage1.Master" AutoEventWireup="true" CodeBehind="RoomBedsMaster.aspx.cs" Inherits="WebApplication5.RoomBedsMaster" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<form id="form1" runat="server">
    <h2><asp:Label ID="Label3" runat="server" Text="เตียง" /></h2>
    <asp:Button ID="addNewRoom" runat="server" Text="เพิ่มเตียง" PostBackUrl="~/addRoomBeds.aspx" />
    <asp:TextBox ID="searchRoom" runat="server" />
    <table>
        <tr><th>เตียง</th><th>ห้อง</th><th>ประเภทห้อง</th></tr>
        <%= LoadBedList() %>
    </table>
</form>
</asp:Content>
