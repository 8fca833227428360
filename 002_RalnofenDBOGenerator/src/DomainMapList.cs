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
	}
}
