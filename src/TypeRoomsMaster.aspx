<%@ Page Language="C#" MasterPageFile="~/MasterPage1.Master" AutoEventWireup="true" CodeBehind="TypeRoomsMaster.aspx.cs" Inherits="WebApplication5.roomType" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<form id="form1" runat="server">
    <h2><asp:Label ID="Label1" runat="server" Text="ประเภทห้อง" /></h2>
    <asp:Button ID="addNewTypeRoom" runat="server" Text="เพิ่มประเภทห้อง" PostBackUrl="~/addTypeRoom.aspx" />
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="IDT" HeaderText="รหัส" />
            <asp:BoundField DataField="TypeName" HeaderText="ประเภทห้อง" />
            <asp:TemplateField HeaderText="แก้ไข">
                <ItemTemplate>
                    <asp:HyperLink runat="server" Text="แก้ไข" NavigateUrl='<%# "editTypeRoom.aspx?IDT=" + Eval("IDT") + "&TypeName=" + HttpUtility.UrlEncode(Eval("TypeName").ToString()) %>' />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:SqlDataSource ID="SqlDataSource1" runat="server" />
</form>
</asp:Content>
