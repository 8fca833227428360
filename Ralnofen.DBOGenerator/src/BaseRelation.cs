using System;
using System.Collections;
using System.Data;
using System.Globalization;

namespace Ralnofen.DBOGenerator
{
	/// <summary>
	/// A relation that a table owns: the related table's rows whose related columns equal the
	/// owner row's columns. Each configured relation type has a class named "type" + "Relation".
	/// </summary>
	public abstract class BaseRelation
	{
		#region Declaration Section

		protected DBOGenerator _DBOGenerator;
		protected TableRelation _TableRelation;

		#endregion

		#region Constructors

		public BaseRelation(DBOGenerator _dBOGenerator, BaseTable _baseTable, TableRelation _tableRelation)
		{
			_DBOGenerator = _dBOGenerator;
			_TableRelation = _tableRelation;
		}

		#endregion

		#region Properties

		public TableRelation TableRelation
		{
			get { return _TableRelation; }
		}

		public BaseTable RelatedTable
		{
			get { return _DBOGenerator.Tables[_TableRelation.RelatedTableName]; }
		}

		#endregion

		#region Implementation

		public abstract string InformationString();

		public virtual DataTable GetChildTable(BaseObjectWrapper _owner)
		{
			ArrayList _values = new ArrayList();
			string _sql = string.Format("SELECT * FROM {0} WHERE {1}",
				_DBOGenerator.Connection.QuoteName(_TableRelation.RelatedTableName), GetFilter(_owner.Row, _values));
			return _DBOGenerator.Connection.ExecuteDataset(_sql, _values).Tables[0];
		}

		/// <summary>
		/// The condition of GetChildTable with the row's values written out.
		/// </summary>
		protected string GetForeignKeyFilter(DataRow _row)
		{
			return GetFilter(_row, null);
		}

		/// <summary>
		/// Each related column equal to the owner row's column: bound as a parameter where _values
		/// is given, else written out.
		/// </summary>
		private string GetFilter(DataRow _row, ArrayList _values)
		{
			string _filter = string.Empty;
			for (int i = 0; i < _TableRelation.Columns.Length; i++)
			{
				object _value = _row[_TableRelation.Columns[i]];
				string _operand;
				if (_values == null)
				{
					_operand = FormatValue(_value);
				}
				else
				{
					_operand = _DBOGenerator.Connection.ParameterName(_values.Count);
					_values.Add(_value);
				}
				if (i > 0)
				{
					_filter += " AND ";
				}
				_filter += _DBOGenerator.Connection.QuoteName(_TableRelation.RelatedColumns[i]) + " = " + _operand;
			}
			return _filter;
		}

		private static string FormatValue(object _value)
		{
			if (_value is DateTime)
			{
				return "'" + ((DateTime)_value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
			}
			if (_value is string)
			{
				return "'" + ((string)_value).Replace("'", "''") + "'";
			}
			return Convert.ToString(_value, CultureInfo.InvariantCulture);
		}

		#endregion
	}
}
