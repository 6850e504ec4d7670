<%@ Page Language="C#" MasterPageFile="~/MasterPage1.Master" AutoEventWireup="true" CodeBehind="addRoomBeds.aspx.cs" Inherits="WebApplication5.addRoomBeds" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<form id="form1" runat="server">
    <h2><asp:Label ID="Label3" runat="server" Text="เพิ่มเตียง" /></h2>
    <p>ชื่อเตียง <asp:TextBox ID="noBed" runat="server" /></p>
    <p>ห้อง <asp:DropDownList ID="roomNumberList" runat="server" /></p>
    <asp:Button ID="cancelAddBed" runat="server" Text="ยกเลิก" PostBackUrl="~/RoomBedsMaster.aspx" />
    <asp:Button ID="submitNewBed" runat="server" Text="บันทึก" OnClick="submitNewBed_Click" />
</form>
</asp:Content>
