<%@ Page Language="C#" MasterPageFile="~/MasterPage1.Master" AutoEventWireup="true" CodeBehind="approveLists.aspx.cs" Inherits="WebApplication5.approveLists" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<form id="form1" runat="server">
    <h2><asp:Label ID="Label1" runat="server" Text="รายการจอง" /></h2>
    <asp:HyperLink ID="HyperLink1" runat="server" Text="จองห้อง" NavigateUrl="~/manageReseveRoom.aspx" /> |
    <asp:HyperLink ID="addAdmitP" runat="server" Text="รับผู้ป่วยเข้าพัก" NavigateUrl="~/admitPatient.aspx" />
    <table>
        <tr><th>ลำดับ</th><th>ชื่อผู้ป่วย</th><th>วันและเวลา</th><th>ประเภทห้อง</th><th>สถานะ</th></tr>
        <%= LoadReserveList() %>
    </table>
</form>
</asp:Content>
