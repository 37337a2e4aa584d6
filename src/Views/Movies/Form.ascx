<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<Movie.Models.Movie>" %>
<% using (Html.BeginForm()) { %>
    <p>Name: <%: Html.TextBox("Movie_Name") %></p>
    <p>Release date: <%: Html.TextBox("Release_Date") %></p>
    <p><input type="submit" value="Save" /></p>
<% } %>
<p><%: Html.ActionLink("Back to list", "Index") %></p>
