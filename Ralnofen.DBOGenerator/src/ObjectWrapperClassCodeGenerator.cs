/*
 * Produces the text of one table's domain class by filling templates. GetClass appends one
 * property per column, typed through the base class's C# or VB type tables. It then appends one
 * read-only collection property per relation on the table, named after the related table's mapped
 * domain and the relation type. Both lists go into the class template, and the base class wraps
 * the result into a file. The generated properties read and write through GetProperty, SetProperty
 * and SubDomain of BaseObjectWrapper.
 */
using System.Data;
using System.Text;

namespace Ralnofen.DBOGenerator
{
	/// <summary>
	/// Generates the domain class of a table: a property a column, in column order, and a
	/// SubDomain property for each relation that the table owns.
	/// </summary>
	public class ObjectWrapperClassCodeGenerator : BaseClassCodeGenerator
	{
		#region Templates

		private const string CSharpClass = @"	public class %Class%: BaseObjectWrapper
	{
		#region Constructors

		public %Class%()
		{
		}
		#endregion
		#region Properties
%Properties%		#endregion
		#region Helpers SubDomain
%SubDomains%		#endregion
	}
";
		/// <summary>
		/// Doubled quotes in the verbatim string become single quotes, so the column name is
		/// emitted as a string literal. The getter casts the stored value to the column's type.
		/// </summary>
		private const string CSharpProperty = @"		public %Type% %Column%
		{
			get
			{
				return (%Type%)GetProperty(""%Column%"");
			}
			set
			{
				SetProperty(""%Column%"",value);
			}
		}
";
		/// <summary>
		/// The property name joins domain and relation type with an underscore, as in
		/// MDetail_MasterDetail. The same two values index SubDomain at run time.
		/// </summary>
		private const string CSharpSubDomain = @"		public %Collection% %Domain%_%Relation%
		{
			get
			{
				return (%Collection%)SubDomain[""%Domain%"",""%Relation%""];
			}
		}
";
		private const string VBClass = @"	Public Class %Class%
		Inherits BaseObjectWrapper
#Region ""Constructors""

		Public Sub New()
		End Sub
#End Region
#Region ""Properties""
%Properties%#End Region
#Region ""Helpers SubDomain""
%SubDomains%#End Region
	End Class
";
		private const string VBProperty = @"		Public Property %Column%() As %Type%
			Get
				Return CType(GetProperty(""%Column%""), %Type%)
			End Get
			Set(ByVal value As %Type%)
				SetProperty(""%Column%"", value)
			End Set
		End Property
";
		private const string VBSubDomain = @"		Public ReadOnly Property %Domain%_%Relation%() As %Collection%
			Get
				Return CType(SubDomain.Item(""%Domain%"", ""%Relation%""), %Collection%)
			End Get
		End Property
";

		#endregion

		#region Constructors

		public ObjectWrapperClassCodeGenerator(BaseTable _baseTable, string _nameSpace, string _className)
			: base(_baseTable, _nameSpace, _className)
		{
		}

		#endregion

		#region Implementation

		protected override string GetCSharpClass()
		{
			return GetClass(CSharpClass, CSharpProperty, CSharpSubDomain, true);
		}

		protected override string GetVBClass()
		{
			return GetClass(VBClass, VBProperty, VBSubDomain, false);
		}

		private string GetClass(string _classTemplate, string _propertyTemplate, string _subDomainTemplate, bool _cSharp)
		{
			StringBuilder _properties = new StringBuilder();
			foreach (DataColumn _column in _BaseTable.Columns)
			{
				// A type found in neither table is emitted by its type name, so System.DateTime
				// gives DateTime.
				string _type = _cSharp ? CSharpType(_column.DataType) : VBType(_column.DataType);
				// Column names are inserted unchanged, so they must already be valid identifiers
				// in the target language.
				_properties.Append(_propertyTemplate.Replace("%Type%", _type).Replace("%Column%", _column.ColumnName));
			}
			StringBuilder _subDomains = new StringBuilder();
			// Only relations attached to this table produce properties; the table on the other
			// side gets nothing from this loop.
			foreach (BaseRelation _relation in _BaseTable.Relations)
			{
				_subDomains.Append(_subDomainTemplate
					.Replace("%Collection%", DBOConfiguration.Instance.GetDomainMapCollectionName(_relation.RelatedTable))
					.Replace("%Domain%", DBOConfiguration.Instance.GetDomainMapDomainName(_relation.RelatedTable))
					.Replace("%Relation%", _relation.TableRelation.RelationType));
			}
			// The class name is the one given to the constructor, not looked up in the domain map.
			return _classTemplate.Replace("%Class%", _ClassName)
				.Replace("%Properties%", Region(_properties))
				.Replace("%SubDomains%", Region(_subDomains));
		}

		/// <summary>
		/// A region's members follow one blank line; an empty region has none.
		/// </summary>
		private static string Region(StringBuilder _members)
		{
			// Example: two columns give a line break followed by both property texts. A table with
			// no relations gives an empty string, so its #endregion directly follows its #region
			// line.
			return _members.Length == 0 ? string.Empty : "\n" + _members.ToString();
		}

		#endregion
	}
}
