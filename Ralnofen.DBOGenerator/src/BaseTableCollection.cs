using System.Collections;

namespace Ralnofen.DBOGenerator
{
	/// <summary>
	/// The tables of a DBOGenerator, found by name.
	/// </summary>
	public class BaseTableCollection : CollectionBase
	{
		public void Add(BaseTable _baseTable)
		{
			List.Add(_baseTable);
		}

		public BaseTable this[string _tableName]
		{
			get
			{
				foreach (BaseTable _baseTable in List)
				{
					if (string.Compare(_baseTable.TableName, _tableName, true) == 0)
					{
						return _baseTable;
					}
				}
				return null;
			}
		}
	}
}
