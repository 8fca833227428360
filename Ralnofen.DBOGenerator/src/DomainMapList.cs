using System.Collections;

namespace Ralnofen.DBOGenerator
{
	/// <summary>
	/// Typed list of DomainMap.
	/// </summary>
	public class DomainMapList : CollectionBase
	{
		public void Add(DomainMap _domainMap)
		{
			List.Add(_domainMap);
		}

		/// <summary>
		/// The map of the table, else null.
		/// </summary>
		public DomainMap GetDomainMap(string _tableName)
		{
			foreach (DomainMap _map in List)
			{
				if (string.Compare(_map.TableName, _tableName, true) == 0)
				{
					return _map;
				}
			}
			return null;
		}
	}
}
