<%@ Page Title="Students" Language="C#" MasterPageFile="~/SiteMaster.Master" AutoEventWireup="true" CodeBehind="StudentView.aspx.cs" Inherits="DrillDownDemo.StudentView" %>
<asp:Content ID="BodyContent" runat="server" ContentPlaceHolderID="MainContent">
    <h2>Students</h2>
    <asp:ObjectDataSource ID="StudentODS" runat="server" TypeName="DrillDownDemo.Data.StudentData" SelectMethod="GetStudentData" />
    <asp:GridView ID="StudentGridView" runat="server" DataSourceID="StudentODS" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="ID" HeaderText="ID" />
            <asp:BoundField DataField="FirstName" HeaderText="First Name" />
            <asp:BoundField DataField="LastName" HeaderText="Last Name" />
            <asp:BoundField DataField="email" HeaderText="Email" />
            <asp:BoundField DataField="Address" HeaderText="Address" />
            <asp:HyperLinkField Text="Courses" DataNavigateUrlFields="ID" DataNavigateUrlFormatString="CourseView.aspx?StudentID={0}" />
        </Columns>
    </asp:GridView>
</asp:Content>
