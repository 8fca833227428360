/*
 * A plain settable record tying a table name to the names of the two classes generated for that
 * table. DBOConfiguration builds one from each DomainMap element and writes them back with the
 * same three attributes.
 */
namespace Ralnofen.DBOGenerator
{
	/// <summary>
	/// Names the domain class and the domain collection class generated for one table.
	/// </summary>
	public class DomainMap
	{
		#region Declaration Section

		private string _TableName;
		private string _DomainName;
		private string _CollectionDomainName;

		#endregion

		#region Constructors

		/// <summary>
		/// Leaves all three names null until their properties are set.
		/// </summary>
		public DomainMap()
		{
		}

		public DomainMap(string _tableName, string _domainName, string _collectionDomainName)
		{
			_TableName = _tableName;
			_DomainName = _domainName;
			_CollectionDomainName = _collectionDomainName;
		}

		#endregion

		#region Properties

		public string TableName
		{
			get { return _TableName; }
			set { _TableName = value; }
		}

		public string DomainName
		{
			get { return _DomainName; }
			set { _DomainName = value; }
		}

		public string CollectionDomainName
		{
			get { return _CollectionDomainName; }
			set { _CollectionDomainName = value; }
		}

		#endregion
	}
}
