using System;
using System.Data;

namespace Ralnofen.DBOGenerator
{
	/// <summary>
	/// The base of a domain class: wraps one row of its table.
	/// </summary>
	public class BaseObjectWrapper
	{
		#region Declaration Section

		private DBOGenerator _DBOGenerator;
		private BaseTable _BaseTable;
		private DataRow _Row;

		#endregion

		#region Constructors

		public BaseObjectWrapper()
		{
		}

		internal void Initialize(DBOGenerator _dBOGenerator, BaseTable _baseTable, DataRow _row)
		{
			_DBOGenerator = _dBOGenerator;
			_BaseTable = _baseTable;
			_Row = _row;
		}

		#endregion

		#region Properties

		public DataRow Row
		{
			get { return _Row; }
		}

		internal DBOGenerator DBOGenerator
		{
			get { return _DBOGenerator; }
		}

		internal BaseTable BaseTable
		{
			get { return _BaseTable; }
		}

		/// <summary>
		/// SubDomain[domainName, relationName] gives the related domain collection.
		/// </summary>
		protected SubDomainHelper SubDomain
		{
			get { return new SubDomainHelper(this); }
		}

		#endregion

		#region Implementation

		/// <summary>
		/// The row's value of the column, DBNull given as null.
		/// </summary>
		protected object GetProperty(string _name)
		{
			object _value = _Row[_name];
			return _value == DBNull.Value ? null : _value;
		}

		/// <summary>
		/// Stores the value in the row's column, null stored as DBNull.
		/// </summary>
		protected void SetProperty(string _name, object _value)
		{
			_Row[_name] = _value == null ? DBNull.Value : _value;
		}

		#endregion
	}
}
