using System.Collections;
using System.IO;

namespace Ralnofen.DBOGenerator
{
	/// <summary>
	/// Compares the configured domain map with the tables of the database, and writes it back.
	/// </summary>
	public static class DomainMapManager
	{
		/// <summary>
		/// A DomainMap with the default names for every table that _oldDomainMapList does not map;
		/// _newDomainMapList gets them, and the list returned holds them too.
		/// </summary>
		public static ArrayList GetNewDomain(DBOGenerator _dBOGenerator, DomainMapList _oldDomainMapList, ref DomainMapList _newDomainMapList)
		{
			ArrayList _newDomains = new ArrayList();
			_newDomainMapList = new DomainMapList();
			foreach (BaseTable _baseTable in _dBOGenerator.Tables)
			{
				if (_oldDomainMapList.GetDomainMap(_baseTable.TableName) == null)
				{
					DomainMap _map = new DomainMap(_baseTable.TableName, DBOConfiguration.Instance.GetDomainMapDomainName(_baseTable),
						DBOConfiguration.Instance.GetDomainMapCollectionName(_baseTable));
					_newDomainMapList.Add(_map);
					_newDomains.Add(_map);
				}
			}
			return _newDomains;
		}

		/// <summary>
		/// False for a new domain; else whether its .cs or .vb file is in _path.
		/// </summary>
		public static bool IsDomainExist(string _path, ArrayList _newDomains, DomainMap _domainMap)
		{
			return !_newDomains.Contains(_domainMap) && IsFileExist(_path, _domainMap.DomainName);
		}

		public static bool IsDomainCollectionExist(string _path, ArrayList _newDomains, DomainMap _domainMap)
		{
			return !_newDomains.Contains(_domainMap) && IsFileExist(_path, _domainMap.CollectionDomainName);
		}

		private static bool IsFileExist(string _path, string _className)
		{
			return File.Exists(Path.Combine(_path, _className + ".cs")) || File.Exists(Path.Combine(_path, _className + ".vb"));
		}

		public static DomainMapList ConcatDomainMapList(DomainMapList _first, DomainMapList _second)
		{
			DomainMapList _result = new DomainMapList();
			foreach (DomainMap _map in _first)
			{
				_result.Add(_map);
			}
			foreach (DomainMap _map in _second)
			{
				_result.Add(_map);
			}
			return _result;
		}

		/// <summary>
		/// Writes the domain map into the configuration file, keeping its other settings.
		/// </summary>
		public static void WriteDomainMapSetting(DomainMapList _domainMapList)
		{
			DBOConfiguration.Instance.WriteDomainMapList(_domainMapList);
		}
	}
}
