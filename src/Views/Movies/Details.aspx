<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<Movie.Models.Movie>" %>
<html>
<body>
<h1><%: Model.Movie_Name %></h1>
<p>Released <%: Model.Release_Date %></p>
<p><%: Html.ActionLink("Edit", "Edit", new { id = Model.ID }) %> <%: Html.ActionLink("Back to list", "Index") %></p>
</body>
</html>
