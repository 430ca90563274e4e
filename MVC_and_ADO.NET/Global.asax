<%@ Application Inherits="MVC_and_ADO.NET.MvcApplication" %>
