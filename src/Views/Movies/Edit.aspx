<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<Movie.Models.Movie>" %>
<html>
<body>
<h1>Edit</h1>
<% Html.RenderPartial("Form"); %>
</body>
</html>
