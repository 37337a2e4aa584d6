/*
 * Movie entity tracked by Entity Framework's ObjectContext. Each property setter validates the
 * value and reports the change before and after assigning it, so the context can record
 * modifications that SaveChanges later writes. ID is marked as the entity key. CreateMovie builds
 * an instance with all three required values set through those same setters.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Movie.Models
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Models", Name="Movie")]
    public class Movie : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Movie object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="movie_Name">Initial value of the Movie_Name property.</param>
        /// <param name="release_Date">Initial value of the Release_Date property.</param>
        public static Movie CreateMovie(global::System.Int32 id, global::System.String movie_Name, global::System.DateTime release_Date)
        {
            // Assigns through the public setters rather than the fields, so validation runs here
            // too. For example, CreateMovie(1, null, date) fails on the name just as setting
            // Movie_Name to null would.
            Movie movie = new Movie();
            movie.ID = id;
            movie.Movie_Name = movie_Name;
            movie.Release_Date = release_Date;
            return movie;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // ReportPropertyChanging must run before the assignment and ReportPropertyChanged
                // after it. The context uses this pair to capture the old value and mark the
                // property modified, and without it an edit would not be saved.
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
            }
        }
        private global::System.Int32 _ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.String Movie_Name
        {
            get
            {
                return _Movie_Name;
            }
            set
            {
                ReportPropertyChanging("Movie_Name");
                // The false argument marks the string as non-nullable, so a null name raises an
                // exception instead of being stored.
                _Movie_Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Movie_Name");
            }
        }
        private global::System.String _Movie_Name;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(IsNullable=false)]
        [DataMember()]
        public global::System.DateTime Release_Date
        {
            get
            {
                return _Release_Date;
            }
            set
            {
                ReportPropertyChanging("Release_Date");
                // DateTime is a value type, so there is no null case to reject here.
                _Release_Date = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Release_Date");
            }
        }
        private global::System.DateTime _Release_Date;

        #endregion

    }
}
