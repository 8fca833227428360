using System;
using System.Collections;
using System.Data;

namespace Ralnofen.DBOGenerator
{
	/// <summary>
	/// The base of a domain collection class: one domain object a row of its table.
	/// </summary>
	public class BaseObjectWrapperCollection
	{
		#region Declaration Section

		protected ArrayList _List = new ArrayList();
		private DataTable _Table;

		#endregion

		#region Constructors

		public BaseObjectWrapperCollection()
		{
		}

		#endregion

		#region Implementation

		public BaseObjectWrapper this[int index]
		{
			get { return (BaseObjectWrapper)CreateObject(index); }
		}

		public int Count
		{
			get { return _List.Count; }
		}

		public virtual object CreateObject(int index)
		{
			return _List[index];
		}

		/// <summary>
		/// The first object whose row matches the DataTable.Select filter, else null.
		/// </summary>
		public BaseObjectWrapper GetObjectWrapper(string _filter)
		{
			if (_Table == null)
			{
				return null;
			}
			DataRow[] _rows = _Table.Select(_filter);
			return _rows.Length == 0 ? null : GetObjectWrapper(_rows[0]);
		}

		/// <summary>
		/// The object that wraps the row, else null.
		/// </summary>
		public BaseObjectWrapper GetObjectWrapper(DataRow _row)
		{
			foreach (BaseObjectWrapper _wrapper in _List)
			{
				if (_wrapper.Row == _row)
				{
					return _wrapper;
				}
			}
			return null;
		}

		/// <summary>
		/// Loads every row of the table that the domain map gives for this collection class.
		/// </summary>
		public void Fill(DBOGenerator _dBOGenerator)
		{
			foreach (BaseTable _baseTable in _dBOGenerator.Tables)
			{
				if (DBOConfiguration.Instance.GetDomainMapCollectionName(_baseTable) == GetType().Name)
				{
					string _sql = "SELECT * FROM " + _dBOGenerator.Connection.QuoteName(_baseTable.TableName);
					Fill(_dBOGenerator, _baseTable, _dBOGenerator.Connection.ExecuteDataset(_sql).Tables[0]);
					return;
				}
			}
			throw new MyException("No table is mapped to the domain collection " + GetType().Name);
		}

		/// <summary>
		/// One object of the table's domain class a row of _table.
		/// </summary>
		internal void Fill(DBOGenerator _dBOGenerator, BaseTable _baseTable, DataTable _table)
		{
			_Table = _table;
			_List.Clear();
			string _domainName = DBOConfiguration.Instance.GetDomainMapDomainName(_baseTable);
			foreach (DataRow _row in _table.Rows)
			{
				BaseObjectWrapper _wrapper = (BaseObjectWrapper)CreateBeside(GetType(), _domainName);
				_wrapper.Initialize(_dBOGenerator, _baseTable, _row);
				_List.Add(_wrapper);
			}
		}

		/// <summary>
		/// A new object of the class named _className in the assembly and namespace of _type.
		/// </summary>
		internal static object CreateBeside(Type _type, string _className)
		{
			return Activator.CreateInstance(_type.Assembly.GetType(_type.Namespace + "." + _className, true));
		}

		#endregion
	}
}
