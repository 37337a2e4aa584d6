/*
 * Tests MoviesController against a fresh SQLite database. xUnit builds a new instance for every
 * test, so the constructor runs before each one: it deletes TestDB.sqlite, recreates it from the
 * script TestDB.sql, and points DataDirectory at the working directory. The helpers Create and
 * List call the controller's Create and Index actions. Each test checks the action result it gets
 * back, then reads the stored movies back through Index.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Web.Mvc;
using Movie.Controllers;
using Xunit;

namespace Movie.Tests
{
    public class MoviesControllerTests
    {
        public MoviesControllerTests()
        {
            // Connection strings that use |DataDirectory| then resolve to the working directory,
            // which is where the test database is built.
            AppDomain.CurrentDomain.SetData("DataDirectory", Environment.CurrentDirectory);
            // Deleting first gives each test an empty database, so rows from an earlier test never
            // leak in; File.Delete does nothing when the file is absent.
            File.Delete("TestDB.sqlite");
            using (var connection = DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateConnection())
            {
                connection.ConnectionString = "Data Source=TestDB.sqlite";
                connection.Open();
                var command = connection.CreateCommand();
                // The whole script runs as one command, so it must hold every statement needed to
                // build the schema.
                command.CommandText = File.ReadAllText("TestDB.sql");
                command.ExecuteNonQuery();
            }
        }

        static ActionResult Create(string name, int year)
        {
            // Each call uses a new controller, and the release date is always January 1 of the
            // given year.
            return new MoviesController().Create(new Models.Movie { Movie_Name = name, Release_Date = new DateTime(year, 1, 1) });
        }

        static Models.Movie[] List()
        {
            // Index is expected to return a ViewResult whose model is the full movie list, read
            // back in the order the database returns it.
            return ((IEnumerable<Models.Movie>)((ViewResult)new MoviesController().Index()).Model).ToArray();
        }

        [Fact]
        public void IndexListsTheMoviesAdded()
        {
            Create("Alien", 1979);
            Create("Heat", 1995);
            Assert.Equal(new[] { "Alien", "Heat" }, List().Select(m => m.Movie_Name));
        }

        [Fact]
        public void DetailsShowsOneMovie()
        {
            Create("Alien", 1979);
            Create("Heat", 1995);
            // The test relies on ids numbered from 1 in insert order, so Heat, added second, has
            // id 2.
            Assert.Equal("Heat", ((Models.Movie)((ViewResult)new MoviesController().Details(2)).Model).Movie_Name);
        }

        [Fact]
        public void CreateStoresTheMovieAndRedirectsToIndex()
        {
            Assert.Equal("Index", ((RedirectToRouteResult)Create("Alien", 1979)).RouteValues["action"]);
            Assert.Equal(new DateTime(1979, 1, 1), List().Single().Release_Date);
        }

        [Fact]
        public void EditChangesNameAndDateAndRedirects()
        {
            Create("Alien", 1979);
            var result = new MoviesController().Edit(1, new Models.Movie { Movie_Name = "Aliens", Release_Date = new DateTime(1986, 7, 18) });
            Assert.Equal("Index", ((RedirectToRouteResult)result).RouteValues["action"]);
            var movie = List().Single();
            Assert.Equal("Aliens", movie.Movie_Name);
            Assert.Equal(new DateTime(1986, 7, 18), movie.Release_Date);
        }

        [Fact]
        public void DeleteRemovesTheMovieAndRedirects()
        {
            Create("Alien", 1979);
            Create("Heat", 1995);
            Assert.Equal("Index", ((RedirectToRouteResult)new MoviesController().Delete(1)).RouteValues["action"]);
            Assert.Equal("Heat", List().Single().Movie_Name);
            // The delete action must carry HttpPost, so that a plain GET link cannot reach it.
            Assert.True(typeof(MoviesController).GetMethod("Delete").IsDefined(typeof(HttpPostAttribute), false));
        }

        [Fact]
        public void CreateWithNoNameStoresNothingAndGivesBackTheForm()
        {
            var result = new MoviesController().Create(new Models.Movie { Release_Date = new DateTime(1979, 1, 1) });
            // An empty ViewName means the action returned its default view, which here is the
            // Create form shown again.
            Assert.Equal("", ((ViewResult)result).ViewName);
            Assert.Empty(List());
        }

        [Fact]
        public void DeleteOfAMissingIdGivesTheIndexView()
        {
            Create("Alien", 1979);
            // Only one movie exists, so id 2 is missing, and the controller answers with the Index
            // view rather than a redirect.
            Assert.Equal("Index", ((ViewResult)new MoviesController().Delete(2)).ViewName);
            Assert.Single(List());
        }
    }
}
