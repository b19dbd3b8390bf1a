<%@ Application Inherits="BrokenGridExample.MvcApplication" Language="C#" %>
