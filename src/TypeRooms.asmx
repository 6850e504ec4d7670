<%@ WebService Language="C#" CodeBehind="TypeRooms.asmx.cs" Class="WebApplication5.TypeRooms" %>
