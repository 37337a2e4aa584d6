/*
 * Serves movie list, detail, create, edit and delete pages through one object context. GET actions
 * load movies into ViewData.Model and render the view. POST actions change tracked entities, call
 * SaveChanges, and redirect to Index on success or re-render a view when any exception occurs.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data.Objects;
using Movie.Models;
using System.Data.SqlClient;

namespace Movie.Controllers
{ 
    public class MoviesController : Controller
    {
        /// <summary>
        /// One context per controller instance. Entities read in an action stay tracked by it,
        /// which is what lets Edit and Delete save them.
        /// </summary>
        TestDBEntities _dbEntities = new TestDBEntities();

        public ActionResult Index()
        {
            ViewData.Model = _dbEntities.MovieSet.ToList();
            return View();
        }

        public ActionResult Details(int id)
        {
            // First throws InvalidOperationException when no movie has this id. Nothing here
            // catches it.
            ViewData.Model = _dbEntities.MovieSet.First(m => m.ID == id);
            return View();
        }

        public ActionResult Create()
        {
            return View();
        }

        [HttpPost]
        public ActionResult Create(Movie.Models.Movie model)
        {   
            try
            {              
                // AddToMovieSet marks the posted model as Added, so SaveChanges issues the insert.
                _dbEntities.AddToMovieSet(model);      
                _dbEntities.SaveChanges();  
                return RedirectToAction("Index");
            }
            catch
            {
                return View();
            }
        }

        public ActionResult Edit(int id)
        {
            ViewData.Model = _dbEntities.MovieSet.First(m => m.ID == id);
            return View();
        }

        [HttpPost]
        public ActionResult Edit(int id, Movie.Models.Movie model)
        {
            try
            {
                // The lookup sits inside try, so an unknown id ends in the catch just as a failed
                // save does.
                Movie.Models.Movie movie = _dbEntities.MovieSet.First(m => m.ID == id);
                // Only the name and date are copied onto the tracked entity. The key comes from
                // the route id, not from the posted model.
                movie.Movie_Name = model.Movie_Name;
                movie.Release_Date = model.Release_Date;
                _dbEntities.SaveChanges();
                return RedirectToAction("Index");
            }
            catch
            {
                return View();
            }
        }

        [HttpPost, ValidateAntiForgeryToken]
        public ActionResult Delete(int id)
        {
            try
            {
                Movie.Models.Movie movie = _dbEntities.MovieSet.First(m => m.ID == id);               
                _dbEntities.DeleteObject(movie);
                _dbEntities.SaveChanges();
                return RedirectToAction("Index");
            }
            catch
            {
                // Reloads the whole list before rendering Index, because that view expects the
                // movie list as its model.
                ViewData.Model = _dbEntities.MovieSet.ToList();
                return View("Index");
            }
        }
    }
}
