namespace Movie.Models
{
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public class TestDBEntities : global::System.Data.Objects.ObjectContext
    {
        #region Constructors
    
        /// <summary>
        /// Initializes a new TestDBEntities object using the connection string found in the 'TestDBEntities' section of the application configuration file.
        /// </summary>
        public TestDBEntities() : 
                base("name=TestDBEntities", "TestDBEntities")
        {
        }
        
        /// <summary>
        /// Initializes a new TestDBEntities object using the given connection string.
        /// </summary>
        public TestDBEntities(string connectionString) : 
                base(connectionString, "TestDBEntities")
        {
        }
        
        /// <summary>
        /// Initialize a new TestDBEntities object.
        /// </summary>
        public TestDBEntities(global::System.Data.EntityClient.EntityConnection connection) : 
                base(connection, "TestDBEntities")
        {
        }

        #endregion

        #region ObjectSet Properties    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public global::System.Data.Objects.ObjectQuery<Movie> MovieSet
    {
        get
        {
            // The query is built on first access and then reused for the rest of this context's
            // life.
            if ((_MovieSet == null))
            {
                // "[MovieSet]" must match the entity set name in the model, or the query fails
                // when it runs.
                _MovieSet = base.CreateQuery<Movie>("[MovieSet]");
            }
            return _MovieSet;
        }
    }
    private global::System.Data.Objects.ObjectQuery<Movie> _MovieSet;

        #endregion
        #region AddTo Methods
    /// <summary>
    /// Deprecated Method for adding a new object to the MovieSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
    /// </summary>
    public void AddToMovieSet(Movie movie)
    {
        // The movie enters the Added state here and is inserted only on the next SaveChanges.
        // "MovieSet" must name an existing entity set.
        base.AddObject("MovieSet", movie);
    }

        #endregion
    }
}
