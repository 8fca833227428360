/*
 * Checks that generating both classes for every table of the test database gives the same code as
 * the Domain.cs beside the test binaries, comparing without comments or white space.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Ralnofen.DBOGenerator;
using Xunit;

namespace Tests
{
	[Collection("Database")]
	public class CodeGeneratorTests
	{
		/// <summary>
		/// The code without its comments and white space.
		/// </summary>
		private static string Code(string _text)
		{
			// Line comments are cut first and then all white space, so differences in layout or
			// comments do not fail the comparison. A // inside a string literal is cut as well.
			return Regex.Replace(Regex.Replace(_text, "//.*", ""), @"\s", "");
		}

		private static string Generate(BaseClassCodeGenerator _generator)
		{
			string _fileName = Path.GetTempFileName();
			_generator.WriteCSharpFile(_fileName);
			string _text = File.ReadAllText(_fileName);
			File.Delete(_fileName);
			return _text;
		}

		private static string Body(string _code)
		{
			// Keeps what lies between the first opening brace and the last closing brace, which is
			// the namespace body.
			return _code.Substring(_code.IndexOf('{') + 1, _code.LastIndexOf('}') - _code.IndexOf('{') - 1);
		}

		[Fact]
		public void GeneratedCSharpOfThePurchasingTablesIsDomainCs()
		{
			string _expected = Code(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Domain.cs")));
			string _actual = string.Empty;
			foreach (BaseTable _table in DatabaseFixture.Connect().Tables)
			{
				string _class = Code(Generate(new ObjectWrapperClassCodeGenerator(_table, "Ralnofen.Domain", DBOConfiguration.Instance.GetDomainMapDomainName(_table))));
				string _collection = Code(Generate(new ObjectWrapperCollectionClassCodeGenerator(_table, "Ralnofen.Domain", DBOConfiguration.Instance.GetDomainMapCollectionName(_table))));
				// The head up to the namespace's opening brace is taken once, from the first
				// class. The bodies of all tables follow in table order, and the final closing
				// brace is added before comparing.
				if (_actual.Length == 0)
				{
					_actual = _class.Substring(0, _class.IndexOf('{') + 1);
				}
				_actual += Body(_class) + Body(_collection);
			}

			Assert.Equal(_expected, _actual + "}");
		}
	}
}
