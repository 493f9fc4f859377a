<%@ Page Title="Home" Language="C#" MasterPageFile="~/SiteMaster.Master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="DrillDownDemo._Default" %>
<asp:Content ID="BodyContent" runat="server" ContentPlaceHolderID="MainContent">
    <h2>Welcome to DrillDownDemo</h2>
    <p>Pick Students to see the student list and drill down to each student's courses.</p>
</asp:Content>
