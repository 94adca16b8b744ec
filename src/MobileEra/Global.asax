<%@ Application Inherits="MobileEra.MvcApplication" Language="C#" %>
