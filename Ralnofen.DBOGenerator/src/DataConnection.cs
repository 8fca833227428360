using System.Collections;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using MySqlConnector;

namespace Ralnofen.DBOGenerator
{
	/// <summary>
	/// Runs SQL through the provider that the DBOGenerator was made with: System.Data.SqlClient for
	/// MSSQL, MySqlConnector for MySQL, System.Data.OleDb for OleDB.
	/// </summary>
	public class DataConnection
	{
		#region Declaration Section

		private ProviderType _Provider;
		private string _ConnectionString;

		#endregion

		#region Constructors

		public DataConnection(ProviderType _provider, string _connectionString)
		{
			_Provider = _provider;
			_ConnectionString = _connectionString;
		}

		#endregion

		#region Implementation

		private DbProviderFactory Factory
		{
			get
			{
				switch (_Provider)
				{
					case ProviderType.MySQL:
						return MySqlConnectorFactory.Instance;
					case ProviderType.OleDB:
						return OleDbFactory.Instance;
					default:
						return SqlClientFactory.Instance;
				}
			}
		}

		public DbConnection CreateConnection()
		{
			DbConnection _connection = Factory.CreateConnection();
			_connection.ConnectionString = _ConnectionString;
			return _connection;
		}

		/// <summary>
		/// The placeholder of the value at _index in the list that ExecuteDataset takes.
		/// </summary>
		public string ParameterName(int _index)
		{
			return _Provider == ProviderType.OleDB ? "?" : "@p" + _index;
		}

		public string QuoteName(string _name)
		{
			return _Provider == ProviderType.MySQL ? "`" + _name + "`" : "[" + _name + "]";
		}

		public DataSet ExecuteDataset(string _sql)
		{
			return ExecuteDataset(_sql, new ArrayList());
		}

		/// <summary>
		/// Runs _sql with _values bound, in order, to the placeholders that ParameterName gives.
		/// </summary>
		public DataSet ExecuteDataset(string _sql, ArrayList _values)
		{
			DataSet _dataSet = new DataSet();
			using (DbConnection _connection = CreateConnection())
			{
				CreateDataAdapter(_connection, _sql, _values).Fill(_dataSet);
			}
			return _dataSet;
		}

		/// <summary>
		/// The columns, their types and the primary key of a table, without its rows.
		/// </summary>
		public DataTable FillSchema(string _tableName)
		{
			DataTable _table = new DataTable(_tableName);
			using (DbConnection _connection = CreateConnection())
			{
				CreateDataAdapter(_connection, "SELECT * FROM " + QuoteName(_tableName), new ArrayList()).FillSchema(_table, SchemaType.Source);
			}
			return _table;
		}

		/// <summary>
		/// The names of the base tables of the connected database.
		/// </summary>
		public ArrayList GetTableNames()
		{
			DataTable _tables;
			if (_Provider == ProviderType.OleDB)
			{
				using (DbConnection _connection = CreateConnection())
				{
					_connection.Open();
					_tables = _connection.GetSchema("Tables", new string[] { null, null, null, "TABLE" });
				}
			}
			else
			{
				string _sql = "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_TYPE = 'BASE TABLE'";
				if (_Provider == ProviderType.MySQL)
				{
					_sql += " AND TABLE_SCHEMA = DATABASE()";
				}
				_tables = ExecuteDataset(_sql + " ORDER BY TABLE_NAME").Tables[0];
			}
			ArrayList _names = new ArrayList();
			foreach (DataRow _row in _tables.Rows)
			{
				_names.Add((string)_row["TABLE_NAME"]);
			}
			return _names;
		}

		private DbDataAdapter CreateDataAdapter(DbConnection _connection, string _sql, ArrayList _values)
		{
			DbCommand _command = _connection.CreateCommand();
			_command.CommandText = _sql;
			for (int i = 0; i < _values.Count; i++)
			{
				DbParameter _parameter = _command.CreateParameter();
				_parameter.ParameterName = ParameterName(i);
				_parameter.Value = _values[i];
				_command.Parameters.Add(_parameter);
			}
			DbDataAdapter _adapter = Factory.CreateDataAdapter();
			_adapter.SelectCommand = _command;
			return _adapter;
		}

		#endregion
	}
}
