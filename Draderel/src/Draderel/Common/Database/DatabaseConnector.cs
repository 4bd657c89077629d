/*
 * Keeps one MySQL connection per connector, opened on first use, with its connection string looked
 * up in the application's configuration under the login class's name. CreateCommand builds every
 * command: for a WawiLogin it passes the text through SqlServerDialect.ToMariaDb, and it binds
 * each value as an @parameter. Execute, Scalar and ReadTable each dispose their command after one
 * call. DoWith ties a connector's lifetime to a single action.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace Draderel.Common.Database
{
    /// <summary>
    /// One open connection to one of the product's databases (Unicorn, licence or JTL-Wawi), chosen by its login.
    /// The connection strings come from the running program's .config (connectionStrings, by the login's name).
    /// </summary>
    public partial class DatabaseConnector : IDisposable
    {
        private MySqlConnection connection;

        public DatabaseConnector() : this(new WawiLogin())
        {
        }

        public DatabaseConnector(DatabaseLogin login)
        {
            Login = login;
            // A missing entry throws here in the constructor, not later at the first query.
            var setting = ConfigurationManager.ConnectionStrings[login.Name]
                          ?? throw new DatabaseException($"No connection string named {login.Name} in the .config");
            ConnectionString = setting.ConnectionString;
        }

        public DatabaseLogin Login { get; }

        public string ConnectionString { get; set; }

        public MySqlConnection Connection
        {
            get
            {
                // Created and opened only on first access; later accesses return the same instance
                // until Dispose clears it.
                if (connection == null)
                {
                    connection = new MySqlConnection(ConnectionString);
                    connection.Open();
                }
                return connection;
            }
        }

        public static void DoWith(Action<DatabaseConnector> action, DatabaseLogin login)
        {
            using (var databaseConnector = new DatabaseConnector(login))
            {
                action(databaseConnector);
            }
        }

        /// <summary>A command on this connection with the values bound as parameters (@name in the text).</summary>
        public MySqlCommand CreateCommand(string sql, IDictionary<string, object> values = null)
        {
            var command = Connection.CreateCommand();
            // Only a WawiLogin's SQL is rewritten; other logins' text runs as given.
            command.CommandText = Login is WawiLogin ? SqlServerDialect.ToMariaDb(sql) : sql;
            if (values != null)
            {
                foreach (var value in values)
                {
                    // Adding the "@" when it is missing makes "table" and "@table" bind the same
                    // parameter. An Identity binds its Value, an ActionValue its int, and null
                    // becomes DBNull.
                    command.Parameters.AddWithValue(value.Key.StartsWith("@") ? value.Key : "@" + value.Key, value.Value is Draderel.Interface.Identity identity ? identity.Value : value.Value is Draderel.Interface.ActionValue action ? (int)action : value.Value ?? DBNull.Value);
                }
            }
            return command;
        }

        public int Execute(string sql, Dictionary<string, object> values = null)
        {
            using (var command = CreateCommand(sql, values))
            {
                return command.ExecuteNonQuery();
            }
        }

        public object Scalar(string sql, Dictionary<string, object> values = null)
        {
            using (var command = CreateCommand(sql, values))
            {
                var result = command.ExecuteScalar();
                // A NULL result comes back as null, so callers can apply ?? defaults.
                return result == DBNull.Value ? null : result;
            }
        }

        public DataTable ReadTable(string sql, Dictionary<string, object> values = null)
        {
            using (var command = CreateCommand(sql, values))
            using (var reader = command.ExecuteReader())
            {
                var table = new DataTable();
                // Load reads the whole result before the reader and command are disposed.
                table.Load(reader);
                return table;
            }
        }

        public void Dispose()
        {
            connection?.Dispose();
            // After the reset, the next Connection access opens a new connection.
            connection = null;
        }
    }

    public class DatabaseException : System.Exception
    {
        public DatabaseException(string message, System.Exception inner = null) : base(message, inner)
        {
        }
    }

    /// <summary>A login names the connection string of its database in the .config.</summary>
    public abstract class DatabaseLogin
    {
        /// <summary>
        /// The runtime class name, so a WawiLogin looks up the connection string "WawiLogin".
        /// </summary>
        public string Name => GetType().Name;
    }

    public class UnicornLogin : DatabaseLogin
    {
    }

    public class WawiLogin : DatabaseLogin
    {
    }
}
