// Stand-in for Telerik OpenAccess ORM, which no package registry serves here: only the members that
// TfsHelper calls. The database work is handed to the ADO.NET provider that the backend
// configuration names (System.Data.SQLite); tables and keys come from the XML mapping resource.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using Telerik.OpenAccess.Data.Common;
using Telerik.OpenAccess.Metadata;

namespace Telerik.OpenAccess
{
    public class BackendConfiguration
    {
        public string Backend { get; set; }
        public string ProviderName { get; set; }
    }

    public class ObjectKey
    {
        public ObjectKey(string typeName, object id)
        {
            TypeName = typeName;
            Id = id;
        }

        public string TypeName { get; }
        public object Id { get; }
    }

    public interface IUnitOfWork
    {
        void Add(object entity);
        void Delete(object entity);
        void SaveChanges();
        void ClearChanges();
        IQueryable<T> GetAll<T>();
        T GetObjectByKey<T>(ObjectKey objectKey);
    }

    /// <summary>
    /// One open connection and transaction; Add and Delete wait for SaveChanges, which commits.
    /// </summary>
    public class OpenAccessContext : IDisposable
    {
        readonly MetadataSource metadata;
        readonly DbConnection connection;
        DbTransaction transaction;
        readonly List<object> added = new List<object>();
        readonly List<object> deleted = new List<object>();

        public OpenAccessContext(string connection, BackendConfiguration backend, MetadataSource metadataSource)
        {
            metadata = metadataSource;
            var setting = ConfigurationManager.ConnectionStrings[connection];
            this.connection = DbProviderFactories.GetFactory(backend.ProviderName).CreateConnection();
            this.connection.ConnectionString = setting != null ? setting.ConnectionString : connection;
            this.connection.Open();
            transaction = this.connection.BeginTransaction();
        }

        public void Add(object entity) => added.Add(entity);

        public void Delete(object entity) => deleted.Add(entity);

        /// <summary>
        /// Every enumeration reads the whole table and runs the LINQ operators in memory, whereas
        /// OpenAccess translates the query to SQL.
        /// </summary>
        public IQueryable<T> GetAll<T>() => new Query<T>(() => Read<T>("").AsQueryable(), null);

        /// <summary>
        /// A key with no row gives default(T) here, whereas OpenAccess throws.
        /// </summary>
        public T GetObjectByKey<T>(ObjectKey objectKey) =>
            Read<T>(" WHERE " + metadata.KeyOf(typeof(T)) + " = @key", new OAParameter("@key", objectKey.Id)).FirstOrDefault();

        public int ExecuteNonQuery(string commandText, params OAParameter[] parameters)
        {
            using (var command = Command(commandText, parameters))
                return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Writes only the objects passed to Add and Delete; changes made to objects read through
        /// the context are not saved here, whereas OpenAccess tracks and writes such changes.
        /// </summary>
        public void SaveChanges()
        {
            foreach (var entity in added)
            {
                var key = entity.GetType().GetProperty(metadata.KeyOf(entity.GetType()));
                bool generated = Convert.ToInt64(key.GetValue(entity)) == 0;
                var columns = entity.GetType().GetProperties().Where(p => !(generated && p == key)).ToList();
                ExecuteNonQuery("INSERT INTO " + metadata.TableOf(entity.GetType()) + " (" + string.Join(", ", columns.Select(p => p.Name)) +
                                ") VALUES (" + string.Join(", ", columns.Select(p => "@" + p.Name)) + ")",
                                columns.Select(p => new OAParameter("@" + p.Name, p.GetValue(entity))).ToArray());
                if (generated)
                    using (var command = Command("SELECT last_insert_rowid()"))
                        key.SetValue(entity, Convert.ChangeType(command.ExecuteScalar(), key.PropertyType));
            }
            foreach (var entity in deleted)
            {
                string key = metadata.KeyOf(entity.GetType());
                ExecuteNonQuery("DELETE FROM " + metadata.TableOf(entity.GetType()) + " WHERE " + key + " = @key",
                                new OAParameter("@key", entity.GetType().GetProperty(key).GetValue(entity)));
            }
            transaction.Commit();
            ClearChanges();
        }

        public void ClearChanges()
        {
            added.Clear();
            deleted.Clear();
            transaction.Dispose();
            transaction = connection.BeginTransaction();
        }

        public void Dispose()
        {
            transaction.Dispose();
            connection.Dispose();
        }

        DbCommand Command(string commandText, params OAParameter[] parameters)
        {
            var command = connection.CreateCommand();
            command.Transaction = transaction;
            command.CommandText = commandText;
            foreach (var parameter in parameters)
            {
                var dbParameter = command.CreateParameter();
                dbParameter.ParameterName = parameter.ParameterName;
                dbParameter.Value = parameter.Value ?? DBNull.Value;
                command.Parameters.Add(dbParameter);
            }
            return command;
        }

        /// <summary>
        /// Each column goes into the property of the same name; NULL leaves the property unset.
        /// </summary>
        List<T> Read<T>(string where, params OAParameter[] parameters)
        {
            var rows = new List<T>();
            using (var command = Command("SELECT * FROM " + metadata.TableOf(typeof(T)) + where, parameters))
            using (var reader = command.ExecuteReader())
                while (reader.Read())
                {
                    var row = Activator.CreateInstance<T>();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        var property = typeof(T).GetProperty(reader.GetName(i));
                        if (property == null || reader.IsDBNull(i))
                            continue;
                        var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                        property.SetValue(row, Convert.ChangeType(reader.GetValue(i), type, CultureInfo.InvariantCulture));
                    }
                    rows.Add(row);
                }
            return rows;
        }
    }

    /// <summary>
    /// A query over one table: the table is read and the operators run each time it is enumerated
    /// or executed. Its enumerator is a list's, so Reset works; data binding takes the rows as a
    /// list, so that a query with no rows binds as an empty list.
    /// </summary>
    class Query<T> : IOrderedQueryable<T>, IQueryProvider, IListSource
    {
        readonly Func<IQueryable> load;

        public Query(Func<IQueryable> load, Expression expression)
        {
            this.load = load;
            Expression = expression ?? Expression.Constant(this);
        }

        public Expression Expression { get; }
        public Type ElementType => typeof(T);
        public IQueryProvider Provider => this;

        public IQueryable<TElement> CreateQuery<TElement>(Expression expression) => new Query<TElement>(load, expression);

        public TResult Execute<TResult>(Expression expression)
        {
            var rows = load();
            return rows.Provider.Execute<TResult>(new Rows(rows).Visit(expression));
        }

        public IEnumerator<T> GetEnumerator() =>
            ((IEnumerable<T>)Execute<IEnumerable<T>>(Expression).ToList()).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public IList GetList() => this.ToList();

        public bool ContainsListCollection => false;

        public IQueryable CreateQuery(Expression expression) => throw new NotSupportedException();

        public object Execute(Expression expression) => throw new NotSupportedException();

        /// <summary>Puts the rows read in place of the query that stands for the table.</summary>
        class Rows : ExpressionVisitor
        {
            readonly IQueryable rows;

            public Rows(IQueryable rows) { this.rows = rows; }

            protected override Expression VisitConstant(ConstantExpression node) =>
                node.Value is IQueryProvider ? Expression.Constant(rows) : node;
        }
    }
}

namespace Telerik.OpenAccess.Metadata
{
    public abstract class MetadataSource
    {
        internal abstract string TableOf(Type type);
        internal abstract string KeyOf(Type type);
    }

    /// <summary>
    /// Reads &lt;class name="..." table="..." key="..."/&gt; elements.
    /// </summary>
    public class XmlMetadataSource : MetadataSource
    {
        XDocument mapping;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XmlMetadataSource FromAssemblyResource(string resourceName)
        {
            using (var stream = Assembly.GetCallingAssembly().GetManifestResourceStream(resourceName))
                return new XmlMetadataSource { mapping = XDocument.Load(stream) };
        }

        XElement ClassOf(Type type) => mapping.Root.Elements("class").Single(c => (string)c.Attribute("name") == type.FullName);

        internal override string TableOf(Type type) => (string)ClassOf(type).Attribute("table");

        internal override string KeyOf(Type type) => (string)ClassOf(type).Attribute("key");
    }
}

namespace Telerik.OpenAccess.Data.Common
{
    public class OAParameter
    {
        public OAParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public string ParameterName { get; }
        public object Value { get; }
    }
}
