// Stand-in for the parts of Entity Framework (System.Data.Entity.dll) that the models call, as Mono's copy
// loads no model: an entity set is the table of its name, an EdmScalarProperty the column of its name.
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Reflection;

namespace System.Data.EntityClient
{
    public class EntityConnection
    {
        internal readonly DbConnection StoreConnection;

        public EntityConnection(string connectionString)
        {
            if (connectionString.StartsWith("name="))
            {
                connectionString = ConfigurationManager.ConnectionStrings[connectionString.Substring(5)].ConnectionString;
            }
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            // Opens the store connection right away, whereas Entity Framework's EntityConnection
            // constructor leaves it closed until it is first used.
            StoreConnection = DbProviderFactories.GetFactory((string)builder["provider"]).CreateConnection();
            StoreConnection.ConnectionString = (string)builder["provider connection string"];
            StoreConnection.Open();
        }
    }
}

namespace System.Data.Objects
{
    using System.Data.EntityClient;

    public class ObjectContext
    {
        readonly EntityConnection _connection;
        // Each pending entity with its statement: {0} table, {1} columns, {2} values, {3} assignments, {4} key.
        internal readonly Dictionary<EntityObject, string> Changes = new Dictionary<EntityObject, string>();

        public ObjectContext(string connectionString, string defaultContainerName)
            : this(new EntityConnection(connectionString), defaultContainerName)
        {
        }

        public ObjectContext(EntityConnection connection, string defaultContainerName)
        {
            _connection = connection;
        }

        public ObjectQuery<T> CreateQuery<T>(string queryString) where T : EntityObject, new()
        {
            // The query string is taken only as an entity set name, with its brackets trimmed,
            // unlike Entity Framework, which parses it as Entity SQL.
            return new ObjectQuery<T> { Context = this, EntitySetName = queryString.Trim('[', ']') };
        }

        public void AddObject(string entitySetName, EntityObject entity)
        {
            entity.EntitySetName = entitySetName;
            Changes[entity] = "INSERT INTO {0} ({1}) VALUES (@{2})";
        }

        public void DeleteObject(EntityObject entity)
        {
            // There is no check that the entity is attached, unlike Entity Framework, which throws
            // InvalidOperationException for an object the context does not track.
            Changes[entity] = "DELETE FROM {0} WHERE {4} = @{4}";
        }

        public int SaveChanges()
        {
            int saved = 0;
            foreach (var change in Changes)
            {
                var properties = ScalarProperties(change.Key.GetType());
                var key = properties.Single(p => p.GetCustomAttribute<EdmScalarPropertyAttribute>().EntityKeyProperty);
                var columns = properties.Where(p => p != key).Select(p => p.Name).ToList();
                using (var command = Command(string.Format(change.Value, change.Key.EntitySetName, string.Join(", ", columns),
                    string.Join(", @", columns), string.Join(", ", columns.Select(c => c + " = @" + c)), key.Name)))
                {
                    foreach (var property in properties)
                    {
                        var parameter = command.CreateParameter();
                        parameter.ParameterName = "@" + property.Name;
                        parameter.Value = property.GetValue(change.Key, null) ?? DBNull.Value;
                        command.Parameters.Add(parameter);
                    }
                    saved += command.ExecuteNonQuery();
                }
            }
            Changes.Clear();
            return saved;
        }

        internal DbCommand Command(string sql)
        {
            var command = _connection.StoreConnection.CreateCommand();
            command.CommandText = sql;
            return command;
        }

        internal static PropertyInfo[] ScalarProperties(Type type)
        {
            return type.GetProperties().Where(p => p.IsDefined(typeof(EdmScalarPropertyAttribute), false)).ToArray();
        }
    }

    public class ObjectQuery<T> : IEnumerable<T> where T : EntityObject, new()
    {
        internal ObjectContext Context;
        internal string EntitySetName;

        public IEnumerator<T> GetEnumerator()
        {
            using (var command = Context.Command("SELECT * FROM " + EntitySetName))
            using (var reader = command.ExecuteReader())
            {
                var properties = ObjectContext.ScalarProperties(typeof(T));
                while (reader.Read())
                {
                    var entity = new T { EntitySetName = EntitySetName };
                    foreach (var property in properties)
                    {
                        property.SetValue(entity, Convert.ChangeType(reader[property.Name], property.PropertyType), null);
                    }
                    entity.Context = Context;
                    yield return entity;
                }
            }
        }

        Collections.IEnumerator Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

namespace System.Data.Objects.DataClasses
{
    public abstract class StructuralObject
    {
        public static T SetValidValue<T>(T value)
        {
            return value;
        }

        public static string SetValidValue(string value, bool isNullable)
        {
            if (value == null && !isNullable)
            {
                throw new ConstraintException("This property cannot be set to a null value.");
            }
            return value;
        }
    }

    public abstract class EntityObject : StructuralObject
    {
        internal ObjectContext Context;
        internal string EntitySetName;

        /// <summary>
        /// Empty in this stub, whereas Entity Framework records the coming change in the object's
        /// state entry.
        /// </summary>
        protected void ReportPropertyChanging(string property)
        {
        }

        protected void ReportPropertyChanged(string property)
        {
            if (Context != null && !Context.Changes.ContainsKey(this))
            {
                Context.Changes[this] = "UPDATE {0} SET {3} WHERE {4} = @{4}";
            }
        }
    }

    public class EdmEntityTypeAttribute : Attribute
    {
        public string NamespaceName { get; set; }
        public string Name { get; set; }
    }

    public class EdmScalarPropertyAttribute : Attribute
    {
        public bool EntityKeyProperty { get; set; }
        public bool IsNullable { get; set; }
    }
}
