<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CourseView.aspx.cs" Inherits="DrillDownDemo.CourseView" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Courses</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:Panel ID="CoursePanel" runat="server">
        <h2>Courses</h2>
        <asp:GridView ID="GridView1" runat="server" DataSourceID="CourseODS" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField DataField="ID" HeaderText="ID" />
                <asp:BoundField DataField="CourseName" HeaderText="Course" />
                <asp:BoundField DataField="SemesterName" HeaderText="Semester" />
            </Columns>
        </asp:GridView>
        <asp:ObjectDataSource ID="CourseODS" runat="server" TypeName="DrillDownDemo.Data.StudentData" SelectMethod="GetCourseData">
            <SelectParameters>
                <asp:QueryStringParameter Name="studentID" QueryStringField="StudentID" Type="Int32" />
            </SelectParameters>
        </asp:ObjectDataSource>
    </asp:Panel>
    </form>
</body>
</html>
