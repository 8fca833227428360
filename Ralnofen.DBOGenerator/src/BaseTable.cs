using System.Collections;
using System.Data;

namespace Ralnofen.DBOGenerator
{
	/// <summary>
	/// One table: its name, columns and primary key from its definition, and the relations it owns.
	/// </summary>
	public class BaseTable
	{
		#region Declaration Section

		private DataTable _Definition;
		private ArrayList _Relations = new ArrayList();

		#endregion

		#region Constructors

		public BaseTable(DataTable _definition)
		{
			_Definition = _definition;
		}

		#endregion

		#region Properties

		public string TableName
		{
			get { return _Definition.TableName; }
		}

		public DataColumnCollection Columns
		{
			get { return _Definition.Columns; }
		}

		public DataColumn[] PrimaryKey
		{
			get { return _Definition.PrimaryKey; }
		}

		/// <summary>
		/// The BaseRelation objects whose owner is this table.
		/// </summary>
		public ArrayList Relations
		{
			get { return _Relations; }
		}

		#endregion
	}
}
