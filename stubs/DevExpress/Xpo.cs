// Stand-in for DevExpress (not served by any registry), written from the program's callers:
// only the types and members that 002_valdatra uses. Persistent objects: a class derived from
// XPLiteObject is a record of the table named by its Persistent attribute; its public read/write
// properties are the columns (a Persistent attribute on a property names another column).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Text;
using DevExpress.Xpo.DB;

namespace DevExpress.Xpo
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class PersistentAttribute : Attribute
    {
        public PersistentAttribute() { }
        public PersistentAttribute(string mapTo) { MapTo = mapTo; }
        internal string MapTo { get; }
    }

    /// <summary>Marks the key column; the stand-in only reads records, so it neither generates nor checks keys.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class KeyAttribute : Attribute
    {
        public KeyAttribute() { }
        public KeyAttribute(bool autoGenerate) { }
    }

    public abstract class XPLiteObject
    {
        /// <summary>A record in the default session.</summary>
        protected XPLiteObject() : this(XpoDefault.Session) { }
        protected XPLiteObject(Session session) { Session = session; }

        [Browsable(false)]
        public Session Session { get; internal set; }

        /// <summary>The value of the named property.</summary>
        public object GetMemberValue(string propertyName)
        {
            PropertyInfo p = GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (p == null) throw new ArgumentException(propertyName, nameof(propertyName));
            return p.GetValue(this, null);
        }

        /// <summary>Stores the new value of the named property; true when it changed.</summary>
        protected bool SetPropertyValue<T>(string propertyName, ref T propertyValueHolder, T newValue)
        {
            if (EqualityComparer<T>.Default.Equals(propertyValueHolder, newValue)) return false;
            propertyValueHolder = newValue;
            return true;
        }

        /// <summary>The mapped table and its columns: (property, column name) pairs.</summary>
        internal static string GetTable(Type type, List<KeyValuePair<PropertyInfo, string>> columns)
        {
            for (Type t = type; t != null && t != typeof(XPLiteObject); t = t.BaseType)
                foreach (PropertyInfo p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    if (!p.CanRead || p.GetSetMethod() == null || p.GetIndexParameters().Length > 0) continue;
                    PersistentAttribute column = (PersistentAttribute)Attribute.GetCustomAttribute(p, typeof(PersistentAttribute));
                    columns.Add(new KeyValuePair<PropertyInfo, string>(p, column != null && !string.IsNullOrEmpty(column.MapTo) ? column.MapTo : p.Name));
                }
            PersistentAttribute table = (PersistentAttribute)Attribute.GetCustomAttribute(type, typeof(PersistentAttribute));
            return table != null && !string.IsNullOrEmpty(table.MapTo) ? table.MapTo : type.Name;
        }
    }

    /// <summary>Joins persistent objects to a data layer.</summary>
    public class Session : IDisposable
    {
        public Session() : this(XpoDefault.DataLayer) { }
        public Session(SimpleDataLayer dataLayer) { DataLayer = dataLayer; }

        private bool disposed;

        public SimpleDataLayer DataLayer { get; }
        /// <summary>A live session tracks changes of its objects; a disposed one does not.</summary>
        public bool CanTrackPropertiesChanges { get { return !disposed; } }

        public void Dispose() { disposed = true; }

        /// <summary>Reads the records of the class's table that match the filter (SQL condition text).</summary>
        internal List<object> LoadObjects(Type type, string filter)
        {
            if (disposed) throw new ObjectDisposedException(nameof(Session));
            if (DataLayer == null) throw new InvalidOperationException("The session has no data layer.");
            List<KeyValuePair<PropertyInfo, string>> columns = new List<KeyValuePair<PropertyInfo, string>>();
            string table = XPLiteObject.GetTable(type, columns);
            StringBuilder select = new StringBuilder();
            foreach (KeyValuePair<PropertyInfo, string> c in columns)
                select.Append(select.Length == 0 ? "" : ", ").Append("N0.[").Append(c.Value.Replace("]", "]]")).Append(']');
            MSSqlConnectionProvider provider = DataLayer.ConnectionProvider;
            string sql = provider.FormatSelect("N0", select.ToString(), "[" + table.Replace("]", "]]") + "]", filter, null, null, 0);
            List<object> result = new List<object>();
            IDbConnection connection = provider.Connection;
            if (connection.State != ConnectionState.Open) connection.Open();
            using (IDbCommand command = connection.CreateCommand())
            {
                command.CommandText = sql;
                using (IDataReader reader = command.ExecuteReader())
                    while (reader.Read())
                    {
                        XPLiteObject item = (XPLiteObject)Activator.CreateInstance(type, true);
                        item.Session = this;
                        for (int i = 0; i < columns.Count; i++)
                        {
                            object value = reader.GetValue(i);
                            if (value is DBNull) continue;
                            PropertyInfo p = columns[i].Key;
                            Type target = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                            if (!target.IsInstanceOfType(value))
                                value = target.IsEnum ? Enum.ToObject(target, value)
                                    : target == typeof(Guid) ? new Guid(value.ToString())
                                    : Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
                            p.SetValue(item, value, null);
                        }
                        result.Add(item);
                    }
            }
            return result;
        }
    }

    /// <summary>A data layer over one connection provider.</summary>
    public class SimpleDataLayer : IDisposable
    {
        public SimpleDataLayer(MSSqlConnectionProvider connectionProvider) { ConnectionProvider = connectionProvider; }
        internal MSSqlConnectionProvider ConnectionProvider { get; }
        public void Dispose() { }
    }

    public static class XpoDefault
    {
        private static Session session;

        public static SimpleDataLayer DataLayer { get; set; }

        /// <summary>The default session, created over DataLayer when first asked for.</summary>
        public static Session Session
        {
            get { return session ?? (session = new Session(DataLayer)); }
            set { session = value; }
        }
    }

    /// <summary>
    /// A grid data source over the table of a persistent class: the records that match
    /// FixedFilterString, read through the session's connection when the grid asks for them and
    /// again whenever the filter changes.
    /// </summary>
    public class XPServerCollectionSource : Component, IListSource
    {
        private string fixedFilterString = string.Empty;
        private RecordList list;

        public XPServerCollectionSource(Session session, Type objectType)
        {
            Session = session;
            ObjectType = objectType;
        }

        private Session Session { get; }
        private Type ObjectType { get; }

        public string FixedFilterString
        {
            get { return fixedFilterString; }
            set { fixedFilterString = value ?? string.Empty; if (list != null) list.Load(Session.LoadObjects(ObjectType, fixedFilterString)); }
        }

        bool IListSource.ContainsListCollection { get { return false; } }

        IList IListSource.GetList()
        {
            if (list == null)
            {
                list = new RecordList(ObjectType);
                list.Load(Session.LoadObjects(ObjectType, fixedFilterString));
            }
            return list;
        }

        /// <summary>The records, typed as the persistent class for binding, sortable by any property.</summary>
        private sealed class RecordList : BindingList<object>, ITypedList
        {
            private readonly Type type;
            private List<object> loaded = new List<object>();
            private PropertyDescriptor sortProperty;
            private ListSortDirection sortDirection;

            public RecordList(Type type) { this.type = type; }

            public void Load(List<object> records)
            {
                loaded = records;
                Fill();
            }

            private void Fill()
            {
                List<object> rows = new List<object>(loaded);
                if (sortProperty != null)
                {
                    int sign = sortDirection == ListSortDirection.Ascending ? 1 : -1;
                    rows.Sort((a, b) => sign * Comparer.Default.Compare(sortProperty.GetValue(a), sortProperty.GetValue(b)));
                }
                RaiseListChangedEvents = false;
                ClearItems();
                foreach (object row in rows) Add(row);
                RaiseListChangedEvents = true;
                ResetBindings();
            }

            protected override bool SupportsSortingCore { get { return true; } }
            protected override bool IsSortedCore { get { return sortProperty != null; } }
            protected override PropertyDescriptor SortPropertyCore { get { return sortProperty; } }
            protected override ListSortDirection SortDirectionCore { get { return sortDirection; } }

            protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
            {
                sortProperty = prop;
                sortDirection = direction;
                Fill();
            }

            protected override void RemoveSortCore()
            {
                sortProperty = null;
                Fill();
            }

            public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors) { return TypeDescriptor.GetProperties(type); }
            public string GetListName(PropertyDescriptor[] listAccessors) { return type.Name; }
        }
    }
}

namespace DevExpress.Xpo.DB
{
    public enum AutoCreateOption { None }

    /// <summary>Builds the SELECT statements for SQL Server and holds the connection they run on.</summary>
    public class MSSqlConnectionProvider
    {
        protected MSSqlConnectionProvider() { }

        /// <summary>The stand-in works on an existing database and never creates a schema.</summary>
        public MSSqlConnectionProvider(IDbConnection connection, AutoCreateOption autoCreateOption) { Connection = connection; }

        public IDbConnection Connection { get; }

        public virtual string FormatSelect(string alias, string selectedPropertiesSql, string fromSql, string whereSql, string orderBySql, string groupBySql, int topSelectedRecords)
        {
            StringBuilder sql = new StringBuilder("select ");
            if (topSelectedRecords > 0) sql.Append("top ").Append(topSelectedRecords).Append(' ');
            sql.Append(selectedPropertiesSql).Append(" from ").Append(fromSql).Append(' ').Append(alias);
            if (!string.IsNullOrEmpty(whereSql)) sql.Append(" where ").Append(whereSql);
            if (!string.IsNullOrEmpty(groupBySql)) sql.Append(" group by ").Append(groupBySql);
            if (!string.IsNullOrEmpty(orderBySql)) sql.Append(" order by ").Append(orderBySql);
            return sql.ToString();
        }

        /// <summary>Skips the first records (SQL Server 2012 paging); paging needs an order, the first column if none is given.</summary>
        public virtual string FormatSelect(string alias, string selectedPropertiesSql, string fromSql, string whereSql, string orderBySql, string groupBySql, int topSelectedRecords, int skipSelectedRecords)
        {
            if (skipSelectedRecords <= 0) return FormatSelect(alias, selectedPropertiesSql, fromSql, whereSql, orderBySql, groupBySql, topSelectedRecords);
            string sql = FormatSelect(alias, selectedPropertiesSql, fromSql, whereSql, string.IsNullOrEmpty(orderBySql) ? "1" : orderBySql, groupBySql, 0);
            sql += " offset " + skipSelectedRecords + " rows";
            if (topSelectedRecords > 0) sql += " fetch next " + topSelectedRecords + " rows only";
            return sql;
        }
    }
}
