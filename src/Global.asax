<%@ Application Codebehind="Global.asax.cs" Inherits="DrillDownDemo.Global" Language="C#" %>
