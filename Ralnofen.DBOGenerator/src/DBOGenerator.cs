/*
 * Opens the database once to prove the connection works, then builds the table model that the code
 * generators work from. The definition comes from the binary offline file when that file can be
 * read, otherwise from the schema of every table over the connection. Each DataTable becomes a
 * BaseTable. The configuration's relations are then attached to the tables they name, with the
 * relation class chosen by name at run time. A failure in either stage is rethrown as MyException,
 * keeping the original as inner exception.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Ralnofen.DBOGenerator
{
	/// <summary>
	/// Connects to a database and holds its tables, each with the relations that the configuration
	/// gives it. The table definition is read from the offline file when it holds one, else from
	/// the database.
	/// </summary>
	public class DBOGenerator
	{
		#region Declaration Section

		private DataConnection _Connection;
		private TableDefinitionCollection _TableDefinition;
		private BaseTableCollection _Tables = new BaseTableCollection();

		#endregion

		#region Constructors

		/// <summary>
		/// Connects without user and password: SQL Server and OLE DB use integrated security.
		/// </summary>
		public DBOGenerator(ProviderType _provider, string _server, string _database)
			: this(_provider, _server, _database, null, null)
		{
		}

		/// <summary>
		/// MakeConnectionString builds the string from the parts, so the provider also decides
		/// which keys the string holds.
		/// </summary>
		public DBOGenerator(ProviderType _provider, string _server, string _database, string _user, string _password)
			: this(_provider, MakeConnectionString(_provider, _server, _database, _user, _password))
		{
		}

		/// <summary>
		/// Connects with the provider of the configuration.
		/// </summary>
		public DBOGenerator(string _connectionString)
			: this(DBOConfiguration.Instance.Provider, _connectionString)
		{
		}

		/// <summary>
		/// Every public constructor ends here.
		/// </summary>
		private DBOGenerator(ProviderType _provider, string _connectionString)
		{
			try
			{
				// The test connection is opened and disposed at once; only the DataConnection is
				// kept.
				_Connection = new DataConnection(_provider, _connectionString);
				using (DbConnection _connection = _Connection.CreateConnection())
				{
					_connection.Open();
				}
			}
			catch (Exception ex)
			{
				// The provider's message is passed on unchanged, for example a MySQL "Access
				// denied" text, so callers can show why connecting failed.
				throw new MyException(ex.Message, ex);
			}

			try
			{
				// The offline file wins whenever it deserializes, even when the database holds
				// more or other tables.
				_TableDefinition = ReadOfflineTableDefinition();
				if (_TableDefinition == null)
				{
					_TableDefinition = ReadTableDefinition();
				}
				foreach (DataTable _definition in _TableDefinition)
				{
					// Tables keep the order of the definition.
					_Tables.Add(new BaseTable(_definition));
				}
				foreach (TableRelation _tableRelation in DBOConfiguration.Instance.TableRelations)
				{
					// When no table has this name the indexer gives null, and reaching Relations
					// then fails, ending the whole build in MyException.
					BaseTable _baseTable = _Tables[_tableRelation.TableName];
					// The type name is built from RelationType, so MasterDetail gives
					// MasterDetailRelation in BaseRelation's namespace, searched in BaseRelation's
					// assembly. With throwOnError set, an unknown name such as Unknown throws, and
					// that also becomes MyException.
					Type _type = typeof(BaseRelation).Assembly.GetType(typeof(BaseRelation).Namespace + "." + _tableRelation.RelationType + "Relation", true);
					// Every relation class needs a public constructor taking a DBOGenerator, a
					// BaseTable and a TableRelation. The generator passes itself while still being
					// built, and at this point _Tables already holds every table.
					_baseTable.Relations.Add(Activator.CreateInstance(_type, new object[] { this, _baseTable, _tableRelation }));
				}
			}
			catch (Exception ex)
			{
				// The prefix tells a failure to read apart from a failure to connect, which
				// carries only the provider's message.
				throw new MyException("Cannot read the tables: " + ex.Message, ex);
			}
		}

		#endregion

		#region Properties

		public DataConnection Connection
		{
			get { return _Connection; }
		}

		public TableDefinitionCollection TableDefinition
		{
			get { return _TableDefinition; }
		}

		public BaseTableCollection Tables
		{
			get { return _Tables; }
		}

		#endregion

		#region Implementation

		private static string MakeConnectionString(ProviderType _provider, string _server, string _database, string _user, string _password)
		{
			// The generic builder knows no provider keywords, so these keys go into the string as
			// written.
			DbConnectionStringBuilder _builder = new DbConnectionStringBuilder();
			if (_provider == ProviderType.OleDB)
			{
				// Only OLE DB needs a Provider key, and that key names the SQL Server OLE DB
				// provider.
				_builder["Provider"] = "SQLOLEDB";
			}
			_builder["Data Source"] = _server;
			_builder["Initial Catalog"] = _database;
			if (_user != null)
			{
				_builder["User ID"] = _user;
				_builder["Password"] = _password;
			}
			else if (_provider != ProviderType.MySQL)
			{
				_builder["Integrated Security"] = "SSPI";
			}
			return _builder.ConnectionString;
		}

		/// <summary>
		/// The definition in the offline file, or null when the file holds none.
		/// </summary>
		private TableDefinitionCollection ReadOfflineTableDefinition()
		{
			string _fileName = DBOConfiguration.Instance.FileNameTableDefinitionColletion;
			if (!File.Exists(_fileName))
			{
				return null;
			}
			// Opened read-only. The using block closes the stream whether deserializing succeeds
			// or not.
			using (FileStream _stream = new FileStream(_fileName, FileMode.Open, FileAccess.Read))
			{
				try
				{
					return (TableDefinitionCollection)new BinaryFormatter().Deserialize(_stream);
				}
				catch
				{
					// Any deserializing error, or content that is not a TableDefinitionCollection,
					// counts as no offline definition, so the database is read instead.
					return null;
				}
			}
		}

		private TableDefinitionCollection ReadTableDefinition()
		{
			TableDefinitionCollection _collection = new TableDefinitionCollection();
			// One schema read per table name, in the order GetTableNames returns them.
			foreach (string _tableName in _Connection.GetTableNames())
			{
				_collection.Add(_Connection.FillSchema(_tableName));
			}
			return _collection;
		}

		#endregion
	}
}
