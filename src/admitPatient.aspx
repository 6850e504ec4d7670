<%@ Page Language="C#" MasterPageFile="~/MasterPage1.Master" AutoEventWireup="true" CodeBehind="admitPatient.aspx.cs" Inherits="WebApplication5.admitPatient" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<form id="form1" runat="server">
    <h2><asp:Label ID="Label3" runat="server" Text="รับผู้ป่วยเข้าพัก" /></h2>
    <asp:LinkButton ID="LinkButton2" runat="server" Text="รับผู้ป่วยเข้าพัก" PostBackUrl="~/admitPatient.aspx" /> |
    <asp:HyperLink ID="admitBed" runat="server" Text="รายการเข้าพัก" NavigateUrl="~/admitEnquiry.aspx" />
    <p><asp:Label ID="Label2" runat="server" Text="รหัสผู้ป่วย" />
        <asp:TextBox ID="searchIDP" runat="server" OnTextChanged="searchIDP_TextChanged" />
        <asp:Button ID="Button1" runat="server" Text="ค้นหา" OnClick="Button1_Click" /></p>
    <p>ชื่อผู้ป่วย <asp:Label ID="namePatient" runat="server" /></p>
    <p>ประเภทห้อง <asp:DropDownList ID="typeRoomList" runat="server" AutoPostBack="true" OnSelectedIndexChanged="typeRoomList_SelectedIndexChanged" /></p>
    <p>ห้อง <asp:DropDownList ID="roomNameList" runat="server" AutoPostBack="true" OnSelectedIndexChanged="roomNameList_SelectedIndexChanged" /></p>
    <p>เตียง <asp:DropDownList ID="bedRoomList" runat="server" AutoPostBack="true" OnSelectedIndexChanged="bedRoomList_SelectedIndexChanged" /></p>
    <asp:Button ID="submitAdmit" runat="server" Text="บันทึก" OnClick="submitAdmit_Click" />
</form>
</asp:Content>
