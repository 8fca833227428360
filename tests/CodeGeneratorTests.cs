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

		[Fact]
		public void GeneratedCSharpOfMDetailIsTheMDetailOfDomainCs()
		{
			string _domain = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Domain.cs"));
			int _start = _domain.IndexOf("public class MDetail:");
			string _expected = Code(_domain.Substring(0, _domain.IndexOf("/// <summary>"))) + Code(_domain.Substring(_start, _domain.IndexOf("public class MIdentity:") - _start));
			BaseTable _detail = DatabaseFixture.Connect().Tables["MDETAIL"];

			string _class = Code(Generate(new ObjectWrapperClassCodeGenerator(_detail, "Ralnofen.Domain", "MDetail")));
			string _collection = Code(Generate(new ObjectWrapperCollectionClassCodeGenerator(_detail, "Ralnofen.Domain", "MDetailCollection")));

			Assert.Equal(_expected, _class.Substring(0, _class.Length - 1) + _collection.Substring(_collection.IndexOf('{') + 1, _collection.Length - _collection.IndexOf('{') - 2));
		}
	}
}
