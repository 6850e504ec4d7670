<%@ Page Language="C#" MasterPageFile="~/MasterPage1.Master" AutoEventWireup="true" CodeBehind="addRoomMaster.aspx.cs" Inherits="WebApplication5.addRoomMaster" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<form id="form1" runat="server">
    <h2><asp:Label ID="Label3" runat="server" Text="เพิ่มห้อง" /></h2>
    <p>ชื่อห้อง <asp:TextBox ID="noRoom" runat="server" /></p>
    <p>ประเภทห้อง <asp:DropDownList ID="typeRoomList" runat="server" /></p>
    <asp:Button ID="cancelNewRoom" runat="server" Text="ยกเลิก" PostBackUrl="~/RoomMaster.aspx" />
    <asp:Button ID="submitNewRoom" runat="server" Text="บันทึก" OnClick="submitNewRoom_Click" />
</form>
</asp:Content>
