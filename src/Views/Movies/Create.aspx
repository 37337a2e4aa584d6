<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<Movie.Models.Movie>" %>
<html>
<body>
<h1>Create</h1>
<% Html.RenderPartial("Form"); %>
</body>
</html>
