<%@ Page Language="C#" MasterPageFile="~/MasterPage1.Master" AutoEventWireup="true" CodeBehind="manageReseveRoom.aspx.cs" Inherits="WebApplication5.manageReseveRoom" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<form id="form1" runat="server">
    <h2><asp:Label ID="Label1" runat="server" Text="จองห้อง" /></h2>
    <p><asp:Label ID="Label2" runat="server" Text="ชื่อผู้ป่วย" /> <asp:TextBox ID="namePatient" runat="server" /></p>
    <p><asp:Label ID="Label4" runat="server" Text="วันและเวลา" /> <asp:TextBox ID="dateTimeLocal" runat="server" TextMode="DateTimeLocal" /></p>
    <p><asp:Label ID="Label5" runat="server" Text="ประเภทห้อง" /></p>
    <asp:RadioButtonList ID="selectTypeRoom" runat="server" AutoPostBack="true" OnSelectedIndexChanged="selectTypeRoom_SelectedIndexChanged" />
    <p><asp:Label ID="statusRoom" runat="server" Text="สถานะห้อง:" />
        <asp:Label ID="statusRoomResult1" runat="server" Text="มีห้องว่าง" Visible="false" />
        <asp:Label ID="statusRoomResult2" runat="server" Text="ไม่มีห้องว่าง" Visible="false" /></p>
    <asp:Button ID="ButtonSubmit" runat="server" Text="จอง" OnClick="ButtonSubmit_Click" />
    <asp:Button ID="ButtonReset" runat="server" Text="ล้างข้อมูล" OnClick="ButtonReset_Click" />
</form>
</asp:Content>
