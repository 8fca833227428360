using System;
using System.Collections;
using System.Data;

namespace Ralnofen.DBOGenerator
{
	/// <summary>
	/// The definition of every table: one DataTable a table, holding its columns and primary key
	/// but no rows. The Updater writes it to a file so that DBOGenerator can read it offline.
	/// </summary>
	[Serializable]
	public class TableDefinitionCollection : CollectionBase
	{
		public void Add(DataTable _tableDefinition)
		{
			List.Add(_tableDefinition);
		}

		public DataTable this[int index]
		{
			get { return (DataTable)List[index]; }
		}
	}
}
