<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<IEnumerable<Movie.Models.Movie>>" %>
<html>
<body>
<h1>Movies</h1>
<% using (Html.BeginForm("Delete", "Movies")) { %><%: Html.AntiForgeryToken() %>
<table>
<% foreach (var movie in Model) { %>
<tr>
    <td><%: movie.Movie_Name %></td>
    <td><%: movie.Release_Date %></td>
    <td><%: Html.ActionLink("Details", "Details", new { id = movie.ID }) %>
        <%: Html.ActionLink("Edit", "Edit", new { id = movie.ID }) %>
        <button name="id" value="<%: movie.ID %>">Delete</button></td>
</tr>
<% } %>
</table>
<% } %>
<p><%: Html.ActionLink("Create", "Create") %></p>
</body>
</html>
