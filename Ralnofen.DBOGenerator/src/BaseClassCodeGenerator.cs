/*
 * Turns one table into source text for a generated class and saves it as a C# or VB file. A
 * subclass supplies the class body through GetCSharpClass or GetVBClass. WriteCSharpFile or
 * WriteVBFile then wraps that body in a file template, filling %NameSpace% and %Class% by plain
 * string replacement, and writes the result. The static tables map CLR types to the name each
 * language uses, so subclasses can give column types. A type missing from the tables falls back to
 * its type name.
 */
using System;
using System.Collections;
using System.IO;

namespace Ralnofen.DBOGenerator
{
	/// <summary>
	/// Writes one generated class of a table into a C# or VB file. In the templates %Name% marks
	/// are replaced by their values.
	/// </summary>
	public abstract class BaseClassCodeGenerator
	{
		#region Declaration Section

		/// <summary>
		/// The class body is inserted at %Class% with no line break before the closing brace, so
		/// every body must end with its own line break.
		/// </summary>
		private const string CSharpFile = @"using System;
using System.Data;
using Ralnofen.DBOGenerator;

namespace %NameSpace% 
{
%Class%}
";
		private const string VBFile = @"Imports System
Imports System.Data
Imports Ralnofen.DBOGenerator

Namespace %NameSpace%
%Class%End Namespace
";
		/// <summary>
		/// Keyed by Type and filled once by the static constructor. Nothing writes to these tables
		/// afterward, so both lookups always hold the same keys.
		/// </summary>
		private static readonly Hashtable _CSharpTypes = new Hashtable();
		private static readonly Hashtable _VBTypes = new Hashtable();

		protected BaseTable _BaseTable;
		protected string _NameSpace;
		protected string _ClassName;

		#endregion

		#region Constructors

		static BaseClassCodeGenerator()
		{
			AddType(typeof(bool), "bool", "Boolean");
			AddType(typeof(byte), "byte", "Byte");
			AddType(typeof(byte[]), "byte[]", "Byte()");
			AddType(typeof(char), "char", "Char");
			AddType(typeof(decimal), "decimal", "Decimal");
			AddType(typeof(double), "double", "Double");
			AddType(typeof(float), "float", "Single");
			AddType(typeof(short), "short", "Short");
			AddType(typeof(int), "int", "Integer");
			AddType(typeof(long), "long", "Long");
			AddType(typeof(sbyte), "sbyte", "SByte");
			AddType(typeof(ushort), "ushort", "UShort");
			AddType(typeof(uint), "uint", "UInteger");
			AddType(typeof(ulong), "ulong", "ULong");
			AddType(typeof(object), "object", "Object");
			AddType(typeof(string), "string", "String");
		}

		protected BaseClassCodeGenerator(BaseTable _baseTable, string _nameSpace, string _className)
		{
			_BaseTable = _baseTable;
			_NameSpace = _nameSpace;
			_ClassName = _className;
		}

		#endregion

		#region Implementation

		/// <summary>
		/// Indexer assignment rather than Add, so registering a type a second time overwrites the
		/// entry instead of throwing.
		/// </summary>
		private static void AddType(Type _type, string _cSharpName, string _vBName)
		{
			_CSharpTypes[_type] = _cSharpName;
			_VBTypes[_type] = _vBName;
		}

		/// <summary>
		/// The C# keyword of the type, else its name, in full outside the System namespace.
		/// </summary>
		protected static string CSharpType(Type _type)
		{
			return _CSharpTypes.Contains(_type) ? (string)_CSharpTypes[_type] : TypeName(_type);
		}

		protected static string VBType(Type _type)
		{
			return _VBTypes.Contains(_type) ? (string)_VBTypes[_type] : TypeName(_type);
		}

		private static string TypeName(Type _type)
		{
			// Example: System.DateTime gives DateTime, which works because the file template
			// imports System. A type in any other namespace gets its full name, even one from
			// System.Data, which the template also imports.
			return _type.Namespace == "System" ? _type.Name : _type.FullName;
		}

		protected abstract string GetCSharpClass();

		protected abstract string GetVBClass();

		public void WriteCSharpFile(string _fileName)
		{
			// %NameSpace% is replaced before the body is inserted, so marks inside the generated
			// body are left as they are. File.WriteAllText overwrites an existing file.
			File.WriteAllText(_fileName, CSharpFile.Replace("%NameSpace%", _NameSpace).Replace("%Class%", GetCSharpClass()));
		}

		public void WriteVBFile(string _fileName)
		{
			File.WriteAllText(_fileName, VBFile.Replace("%NameSpace%", _NameSpace).Replace("%Class%", GetVBClass()));
		}

		#endregion
	}
}
