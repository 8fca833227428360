/*
 * Holds one configured relation as values fixed by the constructor; BaseRelation builds its
 * child-row filter from Columns and RelatedColumns, and SubDomainHelper picks a relation by
 * comparing RelationType with the name it is given.
 */
namespace Ralnofen.DBOGenerator
{
	/// <summary>
	/// One configured relation: the owner table's columns equal the related table's columns.
	/// RelationType names the relation class, "MasterDetail" giving MasterDetailRelation.
	/// </summary>
	public class TableRelation
	{
		#region Declaration Section

		private string _RelationType;
		private string _TableName;
		/// <summary>
		/// Paired by index with _RelatedColumns, since GetFilter matches Columns[i] with
		/// RelatedColumns[i] for each i of Columns, so _RelatedColumns needs at least as many
		/// entries.
		/// </summary>
		private string[] _Columns;
		private string _RelatedTableName;
		private string[] _RelatedColumns;

		#endregion

		#region Constructors

		public TableRelation(string _relationType, string _tableName, string[] _columns, string _relatedTableName, string[] _relatedColumns)
		{
			_RelationType = _relationType;
			_TableName = _tableName;
			_Columns = _columns;
			_RelatedTableName = _relatedTableName;
			_RelatedColumns = _relatedColumns;
		}

		#endregion

		#region Properties

		public string RelationType
		{
			get { return _RelationType; }
		}

		public string TableName
		{
			get { return _TableName; }
		}

		/// <summary>
		/// Returns the stored array itself, so changing its elements changes this relation.
		/// </summary>
		public string[] Columns
		{
			get { return _Columns; }
		}

		public string RelatedTableName
		{
			get { return _RelatedTableName; }
		}

		public string[] RelatedColumns
		{
			get { return _RelatedColumns; }
		}

		#endregion
	}
}
