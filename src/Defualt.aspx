<%@ Page Language="C#" MasterPageFile="~/MasterPage1.Master" AutoEventWireup="true" CodeBehind="Defualt.aspx.cs" Inherits="WebApplication5.Defualt" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<form id="form1" runat="server">
    <h2>ภาพรวมเตียงผู้ป่วย</h2>
    <p>ห้องทั้งหมด: <asp:Label ID="showRoomTotal" runat="server" /></p>
    <p>ประเภทห้อง: <asp:Label ID="showTypeRoomTotal" runat="server" /></p>
    <p>เตียงทั้งหมด: <asp:Label ID="showBedTotal" runat="server" /></p>
    <p>การจอง: <asp:Label ID="showCountReserve" runat="server" /></p>
    <p>เตียงพร้อมใช้งาน: <asp:Label ID="showBedReady" runat="server" /></p>
    <p>เตียงไม่พร้อมใช้งาน: <asp:Label ID="showBedUnReady" runat="server" /></p>
</form>
</asp:Content>
