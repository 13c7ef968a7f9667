// Stand-in for the outside persistence framework Valvavel.Core.Persistence: the entity context,
// its database providers on SQLite (Mono.Data.Sqlite) and the mapping read from the XML file that
// the main project embeds.
namespace Valvavel.Core.Persistence
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Transactions;
    using System.Xml.Linq;
    using Mono.Data.Sqlite;

    /// <summary>
    /// The context of a session: named providers ("Company", "Global") opened from connection
    /// strings, and the mapping of entities, selects and commands to SQL.
    /// </summary>
    public sealed class EntityContext : IEntityContext
    {
        private static readonly Dictionary<string, Database> Databases = new Dictionary<string, Database>();
        private readonly IDictionary<string, string> _connectionStrings;

        public EntityContext(IDictionary<string, string> connectionStrings, Stream mapping)
        {
            _connectionStrings = connectionStrings;
            Mapping = new Mapping(XDocument.Load(mapping).Root);
        }

        /// <summary>The context used where no <see cref="EntityContextScope"/> is open.</summary>
        public static EntityContext Default { get; set; }

        internal Mapping Mapping { get; private set; }

        public Provider GetProviderInstance(string name)
        {
            var connectionString = _connectionStrings[name];
            Database database;
            lock (Databases)
            {
                if (!Databases.TryGetValue(connectionString, out database))
                {
                    database = new Database(new SqliteConnection(connectionString));
                    database.Connection.Open();
                    Databases.Add(connectionString, database);
                }
            }

            return new Provider(database);
        }
    }

    /// <summary>Sets the ambient context for the accessors while it is open.</summary>
    public sealed class EntityContextScope : IDisposable
    {
        [ThreadStatic]
        private static Stack<IEntityContext> _scopes;

        public EntityContextScope(IEntityContext context)
        {
            (_scopes ?? (_scopes = new Stack<IEntityContext>())).Push(context);
        }

        internal static EntityContext Current
        {
            get
            {
                var context = _scopes != null && _scopes.Count > 0 ? _scopes.Peek() as EntityContext : null;
                return context ?? EntityContext.Default ?? throw new InvalidOperationException("No entity context is open.");
            }
        }

        public void Dispose()
        {
            _scopes.Pop();
        }
    }

    /// <summary>An open connection and the ambient transaction it is enlisted in.</summary>
    internal sealed class Database
    {
        internal Database(SqliteConnection connection)
        {
            Connection = connection;
        }

        internal SqliteConnection Connection { get; private set; }

        internal System.Transactions.Transaction Enlisted { get; set; }
    }

    /// <summary>A database of the context; hands out commands that enlist in an ambient transaction.</summary>
    public sealed class Provider
    {
        private readonly Database _database;

        internal Provider(Database database)
        {
            _database = database;
        }

        public IDbCommand NewCommand()
        {
            return NewCommand(string.Empty);
        }

        public IDbCommand NewCommand(string commandText)
        {
            return new ProviderCommand(_database, commandText);
        }
    }

    /// <summary>
    /// A command on the stand-in server. It accepts two statements of the product's SQL dialect:
    /// DELETE without FROM, and GRANT CONNECT, which records a login in the server's login table.
    /// </summary>
    internal sealed class ProviderCommand : IDbCommand
    {
        private static readonly Regex DeleteWithoutFrom = new Regex(@"^\s*DELETE\s+(?!FROM\b)", RegexOptions.IgnoreCase);
        private static readonly Regex GrantConnect = new Regex(@"^\s*GRANT\s+CONNECT\s+TO\s+(\w+)\s+IDENTIFIED\s+BY\s+'((?:[^']|'')*)'\s*$", RegexOptions.IgnoreCase);
        private readonly SqliteCommand _command;
        private readonly Database _database;

        internal ProviderCommand(Database database, string commandText)
        {
            _database = database;
            _command = database.Connection.CreateCommand();
            CommandText = commandText;
        }

        public string CommandText { get; set; }

        public IDbConnection Connection { get { return _command.Connection; } set { throw new NotSupportedException(); } }

        public IDbTransaction Transaction { get { return _command.Transaction; } set { _command.Transaction = (SqliteTransaction)value; } }

        public int CommandTimeout { get { return _command.CommandTimeout; } set { _command.CommandTimeout = value; } }

        public CommandType CommandType { get { return _command.CommandType; } set { _command.CommandType = value; } }

        public IDataParameterCollection Parameters { get { return _command.Parameters; } }

        public UpdateRowSource UpdatedRowSource { get { return _command.UpdatedRowSource; } set { _command.UpdatedRowSource = value; } }

        public void Cancel()
        {
            _command.Cancel();
        }

        public IDbDataParameter CreateParameter()
        {
            return _command.CreateParameter();
        }

        public int ExecuteNonQuery()
        {
            return Prepared().ExecuteNonQuery();
        }

        public IDataReader ExecuteReader()
        {
            return Prepared().ExecuteReader();
        }

        public IDataReader ExecuteReader(CommandBehavior behavior)
        {
            return Prepared().ExecuteReader(behavior);
        }

        public object ExecuteScalar()
        {
            return Prepared().ExecuteScalar();
        }

        public void Prepare()
        {
        }

        public void Dispose()
        {
            _command.Dispose();
        }

        private SqliteCommand Prepared()
        {
            var transaction = System.Transactions.Transaction.Current;
            if (transaction != null && !transaction.Equals(_database.Enlisted))
            {
                _database.Connection.EnlistTransaction(transaction);
                _database.Enlisted = transaction;
            }

            var grant = GrantConnect.Match(CommandText);
            if (grant.Success)
            {
                _command.CommandText = "CREATE TABLE IF NOT EXISTS STANDIN_LOGIN (LOGIN TEXT PRIMARY KEY, PASSWORD TEXT)";
                _command.ExecuteNonQuery();
                _command.CommandText = "INSERT OR REPLACE INTO STANDIN_LOGIN (LOGIN, PASSWORD) VALUES (@login, @password)";
                _command.Parameters.Add(new SqliteParameter("@login", grant.Groups[1].Value));
                _command.Parameters.Add(new SqliteParameter("@password", grant.Groups[2].Value.Replace("''", "'")));
            }
            else
            {
                _command.CommandText = DeleteWithoutFrom.Replace(CommandText, "DELETE FROM ");
            }

            return _command;
        }
    }

    /// <summary>The mapping of entity types, selects and commands, read from the embedded XML file.</summary>
    internal sealed class Mapping
    {
        private readonly XElement _root;

        internal Mapping(XElement root)
        {
            _root = root;
        }

        internal EntityMap Entity(Type type)
        {
            var element = Find("entity", type, null);
            return new EntityMap(
                (string)element.Attribute("table"),
                (string)element.Attribute("key"),
                element.Elements("field").ToDictionary(f => (string)f.Attribute("name"), f => (string)f.Attribute("column")),
                ProviderName(element));
        }

        internal KeyValuePair<string, string> Statement(string kind, Type type, string name)
        {
            var element = Find(kind, type, name);
            return new KeyValuePair<string, string>(ProviderName(element), element.Value);
        }

        private static string ProviderName(XElement element)
        {
            return (string)element.Attribute("provider") ?? "Company";
        }

        private XElement Find(string kind, Type type, string name)
        {
            var element = _root.Elements(kind).FirstOrDefault(e =>
                (string)e.Attribute("type") == type.Name && (name == null || (string)e.Attribute("name") == name));
            if (element == null)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "No {0} {1} {2} in the mapping.", kind, type.Name, name));
            }

            return element;
        }
    }

    internal sealed class EntityMap
    {
        private readonly IDictionary<string, string> _columns;

        internal EntityMap(string table, string key, IDictionary<string, string> columns, string provider)
        {
            Table = table;
            Key = key;
            _columns = columns;
            Provider = provider;
        }

        internal string Table { get; private set; }

        internal string Key { get; private set; }

        internal string Provider { get; private set; }

        internal string Column(string property)
        {
            string column;
            return _columns.TryGetValue(property, out column) ? column : property;
        }
    }
}
