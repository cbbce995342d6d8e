// Stand-in for System.Data.SqlClient and System.Data.OleDb off Windows, where neither SQL Server
// nor the Jet (Access) provider runs. It defines only the members that 001's CardRecordManager
// calls and hands them on to SQLite through Mono.Data.Sqlite, so the given SQL runs for real.
// SqlConnection opens the file "<Initial Catalog>.db" in the current directory; OleDbConnection
// opens the file that its Data Source names. Passwords are not used.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace DbStandIn
{
    public abstract class Connection
    {
        internal readonly SqliteConnection connection = new SqliteConnection();

        /// <summary>
        /// Points the connection at the SQLite file that the part named key of connectionString gives.
        /// </summary>
        protected void UseFile(string connectionString, string key, string extension)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            connection.ConnectionString = "Data Source=" + builder[key] + extension;
        }

        public void Open()
        {
            connection.Open();
        }

        public void Close()
        {
            connection.Close();
        }

        public Transaction BeginTransaction()
        {
            return new Transaction(connection.BeginTransaction());
        }
    }

    /// <summary>
    /// A transaction left uncommitted is rolled back when its connection closes.
    /// </summary>
    public class Transaction
    {
        internal readonly SqliteTransaction transaction;

        internal Transaction(SqliteTransaction transaction)
        {
            this.transaction = transaction;
        }

        public void Commit()
        {
            transaction.Commit();
        }
    }

    public abstract class Command
    {
        internal readonly SqliteCommand command;
        private readonly ParameterCollection parameters;
        private Transaction transaction;

        internal Command(SqliteConnection connection, bool byName)
        {
            command = connection.CreateCommand();
            parameters = new ParameterCollection(command.Parameters, byName);
        }

        public string CommandText
        {
            set { command.CommandText = value; }
        }

        public Transaction Transaction
        {
            get { return transaction; }
            set
            {
                transaction = value;
                command.Transaction = value.transaction;
            }
        }

        public ParameterCollection Parameters
        {
            get { return parameters; }
        }

        public int ExecuteNonQuery()
        {
            return command.ExecuteNonQuery();
        }
    }

    public class ParameterCollection
    {
        private readonly SqliteParameterCollection parameters;
        private readonly bool byName;

        internal ParameterCollection(SqliteParameterCollection parameters, bool byName)
        {
            this.parameters = parameters;
            this.byName = byName;
        }

        /// <summary>
        /// SqlClient binds @name placeholders by name; OleDb binds ? placeholders by position, so
        /// there the name is dropped.
        /// </summary>
        public void AddWithValue(string name, object value)
        {
            parameters.AddWithValue(byName ? name : null, value);
        }

        public void Clear()
        {
            parameters.Clear();
        }
    }

    public abstract class Reader
    {
        private readonly SqliteDataReader reader;

        internal Reader(SqliteCommand command)
        {
            reader = command.ExecuteReader();
        }

        public bool Read()
        {
            return reader.Read();
        }

        public object this[string name]
        {
            get { return reader[name]; }
        }

        public object this[int i]
        {
            get { return reader[i]; }
        }

        public void Close()
        {
            reader.Close();
        }
    }
}

namespace System.Data.SqlClient
{
    public class SqlConnection : DbStandIn.Connection
    {
        public string ConnectionString
        {
            set { UseFile(value, "Initial Catalog", ".db"); }
        }

        public SqlCommand CreateCommand()
        {
            return new SqlCommand(connection);
        }
    }

    public class SqlCommand : DbStandIn.Command
    {
        internal SqlCommand(SqliteConnection connection) : base(connection, true)
        {
        }

        public SqlDataReader ExecuteReader()
        {
            return new SqlDataReader(command);
        }
    }

    public class SqlDataReader : DbStandIn.Reader
    {
        internal SqlDataReader(SqliteCommand command) : base(command)
        {
        }
    }
}

namespace System.Data.OleDb
{
    public class OleDbConnection : DbStandIn.Connection
    {
        public string ConnectionString
        {
            set { UseFile(value, "Data Source", ""); }
        }

        public OleDbCommand CreateCommand()
        {
            return new OleDbCommand(connection);
        }
    }

    public class OleDbCommand : DbStandIn.Command
    {
        internal OleDbCommand(SqliteConnection connection) : base(connection, false)
        {
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(command);
        }
    }

    public class OleDbDataReader : DbStandIn.Reader
    {
        internal OleDbDataReader(SqliteCommand command) : base(command)
        {
        }
    }
}
