using System.Data;

namespace Ralnofen.DBOGenerator
{
	/// <summary>
	/// Reaches the domain collections related to one domain object.
	/// </summary>
	public class SubDomainHelper
	{
		private BaseObjectWrapper _Owner;

		public SubDomainHelper(BaseObjectWrapper _owner)
		{
			_Owner = _owner;
		}

		/// <summary>
		/// The rows of the owner's relation of type _relationName whose related table maps to
		/// _domainName, in the related collection class beside the owner's class; null when the
		/// owner's table has no such relation.
		/// </summary>
		public BaseObjectWrapperCollection this[string _domainName, string _relationName]
		{
			get
			{
				foreach (BaseRelation _relation in _Owner.BaseTable.Relations)
				{
					BaseTable _relatedTable = _relation.RelatedTable;
					if (_relation.TableRelation.RelationType == _relationName
						&& DBOConfiguration.Instance.GetDomainMapDomainName(_relatedTable) == _domainName)
					{
						BaseObjectWrapperCollection _collection = (BaseObjectWrapperCollection)BaseObjectWrapperCollection.CreateBeside(
							_Owner.GetType(), DBOConfiguration.Instance.GetDomainMapCollectionName(_relatedTable));
						DataTable _childTable = _relation.GetChildTable(_Owner);
						_collection.Fill(_Owner.DBOGenerator, _relatedTable, _childTable);
						return _collection;
					}
				}
				return null;
			}
		}
	}
}
