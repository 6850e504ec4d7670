<%@ Page Language="C#" MasterPageFile="~/MasterPage1.Master" AutoEventWireup="true" CodeBehind="admitEnquiry.aspx.cs" Inherits="WebApplication5.admitEnquiry" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<form id="form1" runat="server">
    <h2><asp:Label ID="Label3" runat="server" Text="รายการเข้าพัก" /></h2>
    <table>
        <tr><th>รหัสผู้ป่วย</th><th>ชื่อ</th><th>ประเภทห้อง</th><th>ห้อง</th><th>เตียง</th><th>สถานะ</th><th></th></tr>
        <asp:Repeater ID="admitList" runat="server" OnItemDataBound="admitList_ItemDataBound">
            <ItemTemplate>
                <tr>
                    <td><asp:Label ID="RoomDetail_IDP" runat="server" /></td>
                    <td><asp:Label ID="RoomDetail_PName" runat="server" /></td>
                    <td><asp:Label ID="RoomDetail_IDT" runat="server" /></td>
                    <td><asp:Label ID="RoomDetail_IDR" runat="server" /></td>
                    <td><asp:Label ID="RoomDetail_IDB" runat="server" /></td>
                    <td><asp:Label ID="RoomDetail_Status" runat="server" /></td>
                    <td><asp:HyperLink ID="LinkEdit" runat="server" /></td>
                </tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <h3>สถานะห้อง</h3>
    <table>
        <tr><th>ชื่อผู้ป่วย</th><th>ห้อง</th><th>เตียง</th><th>สถานะห้อง</th></tr>
        <%= ListRoomStatus() %>
    </table>
</form>
</asp:Content>
