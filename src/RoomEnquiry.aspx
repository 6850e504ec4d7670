<%@ Page Language="C#" MasterPageFile="~/MasterPage1.Master" AutoEventWireup="true" CodeBehind="RoomEnquiry.aspx.cs" Inherits="WebApplication5.RoomEnquriy" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<form id="form1" runat="server">
    <h2><asp:Label ID="Label3" runat="server" Text="สอบถามห้อง" /></h2>
    <p>ประเภทห้อง <asp:DropDownList ID="typeRoomList" runat="server" AutoPostBack="true" /></p>
    <table>
        <tr><th>ลำดับ</th><th>สถานะห้อง</th><th>ห้อง</th><th>ประเภทห้อง</th><th></th><th></th><th></th></tr>
        <%= Load_RoomBedList() %>
    </table>
</form>
</asp:Content>
