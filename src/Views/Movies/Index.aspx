<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<IEnumerable<Movie.Models.Movie>>" %>
<html>
<body>
<h1>Movies</h1>
<table>
<% foreach (var movie in Model ?? new Movie.Models.Movie[0]) { %>
<tr>
    <td><%: movie.Movie_Name %></td>
    <td><%: movie.Release_Date %></td>
    <td><%: Html.ActionLink("Details", "Details", new { id = movie.ID }) %>
        <%: Html.ActionLink("Edit", "Edit", new { id = movie.ID }) %>
        <%: Html.ActionLink("Delete", "Delete", new { id = movie.ID }) %></td>
</tr>
<% } %>
</table>
<p><%: Html.ActionLink("Create", "Create") %></p>
</body>
</html>
