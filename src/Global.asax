<%@ Application Inherits="Movie.MvcApplication" Language="C#" %>
