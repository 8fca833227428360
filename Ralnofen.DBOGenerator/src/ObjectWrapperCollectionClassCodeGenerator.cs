/*
 * Produces the text of the typed collection class for one table. The template hides the base
 * indexer and both GetObjectWrapper lookups with versions that cast to the table's domain class.
 * It also overrides CreateObject. Filling it needs only two names: the class name given to the
 * constructor, and the domain name the configuration maps for the table.
 */
namespace Ralnofen.DBOGenerator
{
	/// <summary>
	/// Generates the domain collection class of a table, typed by the table's domain class.
	/// </summary>
	public class ObjectWrapperCollectionClassCodeGenerator : BaseClassCodeGenerator
	{
		#region Templates

		/// <summary>
		/// The generated CreateObject gives null rather than throwing for an index below zero or at
		/// or past the count, so index 2 of a two-item collection gives null.
		/// </summary>
		private const string CSharpClass = @"	#region	class %Collection%

	public class %Collection% : BaseObjectWrapperCollection
	{
		#region Implementation

		public %Collection%()
		{
		}
		public new %Class% this[int index]
		{
			get
			{
				return (%Class%)CreateObject(index);
			}
		}
		public override object CreateObject(int index)
		{
			if(index >=0 && index < _List.Count)
				return (%Class%)_List[index];
			return null;
		}
		#endregion	
		public new virtual %Class% GetObjectWrapper(string _filter)
		{
			return (%Class%)base.GetObjectWrapper(_filter);
		}

		public new virtual %Class% GetObjectWrapper(DataRow _filter)
		{
			return (%Class%)base.GetObjectWrapper(_filter);
		}
	}
	#endregion
";
		/// <summary>
		/// Shadows and Overridable play the part that new and virtual play in the C# template, so
		/// both languages expose the same members.
		/// </summary>
		private const string VBClass = @"#Region ""class %Collection%""

	Public Class %Collection%
		Inherits BaseObjectWrapperCollection
#Region ""Implementation""

		Public Sub New()
		End Sub
		Default Public Shadows ReadOnly Property Item(ByVal index As Integer) As %Class%
			Get
				Return CType(CreateObject(index), %Class%)
			End Get
		End Property
		Public Overrides Function CreateObject(ByVal index As Integer) As Object
			If index >= 0 AndAlso index < _List.Count Then
				Return CType(_List(index), %Class%)
			End If
			Return Nothing
		End Function
#End Region
		Public Shadows Overridable Function GetObjectWrapper(ByVal _filter As String) As %Class%
			Return CType(MyBase.GetObjectWrapper(_filter), %Class%)
		End Function

		Public Shadows Overridable Function GetObjectWrapper(ByVal _filter As DataRow) As %Class%
			Return CType(MyBase.GetObjectWrapper(_filter), %Class%)
		End Function
	End Class
#End Region
";

		#endregion

		#region Constructors

		public ObjectWrapperCollectionClassCodeGenerator(BaseTable _baseTable, string _nameSpace, string _className)
			: base(_baseTable, _nameSpace, _className)
		{
		}

		#endregion

		#region Implementation

		protected override string GetCSharpClass()
		{
			return GetClass(CSharpClass);
		}

		protected override string GetVBClass()
		{
			return GetClass(VBClass);
		}

		private string GetClass(string _template)
		{
			// The domain name must match the class name that ObjectWrapperClassCodeGenerator was
			// given for the same table, or the generated casts name a type that does not exist.
			return _template.Replace("%Collection%", _ClassName).Replace("%Class%", DBOConfiguration.Instance.GetDomainMapDomainName(_BaseTable));
		}

		#endregion
	}
}
