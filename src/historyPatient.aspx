<%@ Page Language="C#" MasterPageFile="~/MasterPage1.Master" AutoEventWireup="true" CodeBehind="historyPatient.aspx.cs" Inherits="WebApplication5.historyPatient" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<form id="form1" runat="server">
    <h2><asp:Label ID="Label3" runat="server" Text="ประวัติผู้ป่วย" /></h2>
    <p>รหัสผู้ป่วย <asp:TextBox ID="searchHistory" runat="server" />
        <asp:LinkButton ID="LinkButton1" runat="server" Text="ค้นหา" /></p>
    <table>
        <tr><th>รหัสผู้ป่วย</th><th>ชื่อ</th><th>ประเภทห้อง</th><th>ห้อง</th><th>เตียง</th><th>สถานะ</th></tr>
        <%= loadHistory() %>
    </table>
</form>
</asp:Content>
