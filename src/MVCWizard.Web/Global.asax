<%@ Application Inherits="MVCWizard.Web.Example.MvcApplication" %>
