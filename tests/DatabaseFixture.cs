/*
 * Creates a fresh test database before the tests of the Database collection run and drops it when
 * they finish. The schema script is read from Purchasing.sql beside the test binaries and runs in
 * one batch, with rows for the item, master and detail tables. Connections open without a default
 * database, so every statement names or selects one. Parallel test runs are turned off for the
 * whole assembly, because every test shares this database and the shared configuration.
 */
using System;
using System.IO;
using MySqlConnector;
using Ralnofen.DBOGenerator;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>
	/// A database of its own for the tests, with the Purchasing schema and a few rows, on the
	/// server that DBO_SERVER, DBO_USER and DBO_PASSWORD name; dropped after the tests.
	/// </summary>
	public class DatabaseFixture : IDisposable
	{
		public static readonly string Server = Setting("DBO_SERVER", "127.0.0.1");
		public static readonly string User = Setting("DBO_USER", "dbogen");
		public static readonly string Password = Setting("DBO_PASSWORD", "dbogen");
		public static readonly string Database = Setting("DBO_TEST_DATABASE", "PurchasingTest");

		public DatabaseFixture()
		{
			// Dropping first clears anything a failed earlier run left behind. USE makes the
			// script's statements run in the new database.
			Execute("DROP DATABASE IF EXISTS `" + Database + "`; CREATE DATABASE `" + Database + "`; USE `" + Database + "`;"
				+ File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Purchasing.sql"))
				+ "INSERT INTO MITEM VALUES (1, 'Pencil'), (2, NULL);"
				+ "INSERT INTO MMASTER VALUES (1, '2006-05-01'), (2, '2006-05-02');"
				+ "INSERT INTO MDETAIL VALUES (1, 1, 1, 3), (2, 1, 2, 1.5), (3, 2, 1, 10);");
		}

		public void Dispose()
		{
			Execute("DROP DATABASE IF EXISTS `" + Database + "`");
		}

		public static DBOGenerator Connect()
		{
			return new DBOGenerator(ProviderType.MySQL, Server, Database, User, Password);
		}

		public static void Execute(string _sql)
		{
			// The connection string names no database, so Execute can drop and create the test
			// database itself.
			using (MySqlConnection _connection = new MySqlConnection(string.Format("Server={0};User ID={1};Password={2}", Server, User, Password)))
			{
				_connection.Open();
				new MySqlCommand(_sql, _connection).ExecuteNonQuery();
			}
		}

		private static string Setting(string _name, string _default)
		{
			string _value = Environment.GetEnvironmentVariable(_name);
			return _value == null ? _default : _value;
		}
	}

	[CollectionDefinition("Database")]
	public class DatabaseCollection : ICollectionFixture<DatabaseFixture>
	{
	}
}
