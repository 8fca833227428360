/*
 * Checks the table model a DBOGenerator builds from the test database: its tables, column order
 * and types, primary keys and configured relations. It also checks how connection and read
 * failures are reported, and that a readable offline definition file replaces the database read.
 */
using System.Collections;
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Ralnofen.DBOGenerator;
using Xunit;

namespace Tests
{
	[Collection("Database")]
	public class DBOGeneratorTests
	{
		[Fact]
		public void ReadsTheTableDefinitionsOfTheDatabase()
		{
			DBOGenerator _generator = DatabaseFixture.Connect();

			// MMASTER, MDETAIL, MITEM and MIDENTITY are the four tables.
			Assert.Equal(4, _generator.Tables.Count);
			BaseTable _detail = _generator.Tables["MDETAIL"];
			string[] _names = new string[_detail.Columns.Count];
			for (int i = 0; i < _names.Length; i++)
			{
				_names[i] = _detail.Columns[i].ColumnName;
			}
			Assert.Equal(new string[] { "PrimaryKey", "MasterKey", "ItemKey", "Qty" }, _names);
			Assert.Equal(typeof(int), _detail.Columns["MasterKey"].DataType);
			Assert.Equal(typeof(double), _detail.Columns["Qty"].DataType);
			Assert.Equal(typeof(System.DateTime), _generator.Tables["MMASTER"].Columns["PurchaseDate"].DataType);
			Assert.Equal(typeof(string), _generator.Tables["MITEM"].Columns["Name"].DataType);
			Assert.Equal("TableName", _generator.Tables["MIDENTITY"].PrimaryKey[0].ColumnName);
			// The relations on MMASTER and MDETAIL come from the configuration file the tests run
			// with, not from the database.
			Assert.Equal("Relation : MasterDetail", ((BaseRelation)_generator.Tables["MMASTER"].Relations[0]).InformationString());
			Assert.IsType<LookUpRelation>(_generator.Tables["MDETAIL"].Relations[0]);
		}

		[Fact]
		public void ConnectingOrReadingFailureGivesMyExceptionThatSaysWhy()
		{
			MyException _exception = Assert.Throws<MyException>(() =>
				new DBOGenerator(ProviderType.MySQL, DatabaseFixture.Server, DatabaseFixture.Database, DatabaseFixture.User, "wrong"));
			Assert.Contains("Access denied", _exception.Message);

			TableRelation _unknown = new TableRelation("Unknown", "MMASTER", new string[] { "PrimaryKey" }, "MDETAIL", new string[] { "MasterKey" });
			// Adding to the shared list makes the next generator look for a class named
			// UnknownRelation, which fails in the reading stage. The finally removes the entry so
			// later tests see the configuration unchanged.
			DBOConfiguration.Instance.TableRelations.Add(_unknown);
			try
			{
				_exception = Assert.Throws<MyException>(() => DatabaseFixture.Connect());
				Assert.Contains("Cannot read the tables", _exception.Message);
			}
			finally
			{
				DBOConfiguration.Instance.TableRelations.Remove(_unknown);
			}
		}

		[Fact]
		public void ReadsTheOfflineDefinitionInsteadOfTheDatabase()
		{
			string _fileName = DBOConfiguration.Instance.FileNameTableDefinitionColletion;
			TableDefinitionCollection _definition = DatabaseFixture.Connect().TableDefinition;
			// Removing the definition at index 1 (MIDENTITY here) makes the offline content differ
			// from the database, which still holds four tables.
			_definition.RemoveAt(1);
			using (FileStream _stream = new FileStream(_fileName, FileMode.Create))
			{
				new BinaryFormatter().Serialize(_stream, _definition);
			}
			try
			{
				// This constructor takes its provider from DBOConfiguration, so the configured
				// provider must accept these connection string keys.
				DBOGenerator _generator = new DBOGenerator(string.Format("Server={0};Database={1};User ID={2};Password={3}",
					DatabaseFixture.Server, DatabaseFixture.Database, DatabaseFixture.User, DatabaseFixture.Password));

				Assert.Equal(3, _generator.Tables.Count);
				Assert.Null(_generator.Tables["MIDENTITY"]);
				Assert.Equal(typeof(double), _generator.Tables["MDETAIL"].Columns["Qty"].DataType);
				Assert.Equal("PrimaryKey", _generator.Tables["MITEM"].PrimaryKey[0].ColumnName);
			}
			finally
			{
				// Deleted even on failure, because every later DBOGenerator would otherwise read
				// this file instead of the database.
				File.Delete(_fileName);
			}
		}
	}
}
