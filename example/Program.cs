/*
 * Connects to a MySQL Purchasing database and walks the generated domain classes. Each master is
 * printed with its detail lines, and each line's item is reached through the lookup relation. One
 * master is then found by a filter expression. Every setting comes from an environment variable,
 * with a built-in default.
 */
using System;
using Ralnofen.DBOGenerator;
using Ralnofen.Domain;

namespace Example
{
	/// <summary>
	/// Prints every purchase header of the Purchasing database with its lines, then finds one
	/// header by a filter. Settings: DBO_SERVER, DBO_DATABASE, DBO_USER, DBO_PASSWORD.
	/// </summary>
	public class Program
	{
		static void Main()
		{
			DBOGenerator _generator = new DBOGenerator(ProviderType.MySQL, Setting("DBO_SERVER", "127.0.0.1"),
				Setting("DBO_DATABASE", "Purchasing"), Setting("DBO_USER", "dbogen"), Setting("DBO_PASSWORD", "dbogen"));

			MMasterCollection _masters = new MMasterCollection();
			_masters.Fill(_generator);
			for (int i = 0; i < _masters.Count; i++)
			{
				MMaster _master = _masters[i];
				Console.WriteLine("Purchase {0} of {1:yyyy-MM-dd}", _master.PrimaryKey, _master.PurchaseDate);
				MDetailCollection _details = _master.MDetail_MasterDetail;
				for (int j = 0; j < _details.Count; j++)
				{
					// Index 0 of the lookup collection is the related item. When none matches, the
					// generated indexer gives null instead of throwing.
					MItem _item = _details[j].MItem_LookUp[0];
					Console.WriteLine("  {0} x {1}", _details[j].Qty, _item == null ? "(no item)" : _item.Name);
				}
			}

			// The filter names columns of the master table; no match gives null.
			MMaster _first = _masters.GetObjectWrapper("PrimaryKey = 1");
			Console.WriteLine(_first == null ? "No purchase 1" : string.Format("Purchase 1 has {0} line(s)", _first.MDetail_MasterDetail.Count));
		}

		private static string Setting(string _name, string _default)
		{
			string _value = Environment.GetEnvironmentVariable(_name);
			// A variable that is set but empty still counts as set and replaces the default.
			return _value == null ? _default : _value;
		}
	}
}
