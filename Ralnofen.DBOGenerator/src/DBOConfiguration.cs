/*
 * Loads the generator settings from an XML file beside the application, once per process, and
 * exposes them through a shared instance made on first use. The constructor reads the provider
 * name, the DomainMap elements and the TableRelation elements into fields, and the getters hand
 * out those same objects. Changes made in memory to TableRelations are therefore seen by every
 * later DBOGenerator. Lookups by table fall back to names formed from the table name.
 * WriteDomainMapList rewrites only the DomainMapList element of the loaded document before saving
 * it over the file.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;

namespace Ralnofen.DBOGenerator
{
	/// <summary>
	/// The settings in DBOConfiguration.xml of the application's base directory: the provider,
	/// the domain map and the table relations. An absent file gives MSSQL, no map and no relation.
	/// </summary>
	public class DBOConfiguration
	{
		#region Declaration Section

		private static DBOConfiguration _Instance;
		/// <summary>
		/// Captured when the instance is made; both file paths are built from it.
		/// </summary>
		private string _BaseDirectory = AppDomain.CurrentDomain.BaseDirectory;
		/// <summary>
		/// Kept after loading so that WriteDomainMapList can save the settings it does not change.
		/// </summary>
		private XmlDocument _Document = new XmlDocument();
		private ProviderType _Provider = ProviderType.MSSQL;
		private DomainMapList _DomainMapList = new DomainMapList();
		private ArrayList _TableRelations = new ArrayList();

		#endregion

		#region Constructors

		private DBOConfiguration()
		{
			// Without a file an empty root element is made, so a later WriteDomainMapList has a
			// DocumentElement to add to and creates the file when it saves.
			if (!File.Exists(FileName))
			{
				_Document.AppendChild(_Document.CreateElement("DBOConfiguration"));
				return;
			}
			_Document.Load(FileName);
			XmlNode _provider = _Document.DocumentElement.SelectSingleNode("Provider");
			if (_provider != null)
			{
				// Case is ignored, so mysql selects ProviderType.MySQL. A name that is not in the
				// enum makes Enum.Parse throw out of the constructor.
				_Provider = (ProviderType)Enum.Parse(typeof(ProviderType), _provider.InnerText, true);
			}
			foreach (XmlElement _node in _Document.DocumentElement.SelectNodes("DomainMapList/DomainMap"))
			{
				// A missing attribute gives an empty string from GetAttribute, not null.
				_DomainMapList.Add(new DomainMap(_node.GetAttribute("TableName"), _node.GetAttribute("DomainName"), _node.GetAttribute("CollectionDomainName")));
			}
			foreach (XmlElement _node in _Document.DocumentElement.SelectNodes("TableRelations/TableRelation"))
			{
				// The column lists are split on commas without trimming, so "A, B" yields " B"
				// with its space. A missing attribute yields a one-element array holding an empty
				// string.
				_TableRelations.Add(new TableRelation(_node.GetAttribute("Type"), _node.GetAttribute("TableName"), _node.GetAttribute("Columns").Split(','),
					_node.GetAttribute("RelatedTableName"), _node.GetAttribute("RelatedColumns").Split(',')));
			}
		}

		#endregion

		#region Properties

		public static DBOConfiguration Instance
		{
			get
			{
				// If the constructor throws, _Instance stays null and the next access tries to
				// load the file again.
				if (_Instance == null)
				{
					_Instance = new DBOConfiguration();
				}
				return _Instance;
			}
		}

		private string FileName
		{
			get { return Path.Combine(_BaseDirectory, "DBOConfiguration.xml"); }
		}

		public ProviderType Provider
		{
			get { return _Provider; }
		}

		public DomainMapList DomainMapList
		{
			get { return _DomainMapList; }
		}

		public ArrayList TableRelations
		{
			get { return _TableRelations; }
		}

		/// <summary>
		/// The offline table definition that the Updater writes and DBOGenerator reads when present.
		/// </summary>
		public string FileNameTableDefinitionColletion
		{
			get { return Path.Combine(_BaseDirectory, "TableDefinitionCollection.bin"); }
		}

		#endregion

		#region Domain Map

		public string GetDomainMapDomainName(BaseTable _baseTable)
		{
			DomainMap _map = _DomainMapList.GetDomainMap(_baseTable.TableName);
			// With no entry for the table, the table name itself is the domain name.
			return _map == null ? _baseTable.TableName : _map.DomainName;
		}

		public string GetDomainMapCollectionName(BaseTable _baseTable)
		{
			DomainMap _map = _DomainMapList.GetDomainMap(_baseTable.TableName);
			// With no entry, the result is the domain name plus Collection, so table MITEM gives
			// MITEMCollection. With an entry, its CollectionDomainName is used as stored, even
			// when it is empty.
			return _map == null ? GetDomainMapDomainName(_baseTable) + "Collection" : _map.CollectionDomainName;
		}

		/// <summary>
		/// Replaces the domain map in the file, keeping the other settings.
		/// </summary>
		internal void WriteDomainMapList(DomainMapList _domainMapList)
		{
			XmlElement _root = _Document.DocumentElement;
			XmlNode _old = _root.SelectSingleNode("DomainMapList");
			XmlElement _list = _Document.CreateElement("DomainMapList");
			foreach (DomainMap _map in _domainMapList)
			{
				XmlElement _node = _Document.CreateElement("DomainMap");
				_node.SetAttribute("TableName", _map.TableName);
				_node.SetAttribute("DomainName", _map.DomainName);
				_node.SetAttribute("CollectionDomainName", _map.CollectionDomainName);
				_list.AppendChild(_node);
			}
			// The new element takes the old one's place among the other settings; when there was
			// none, it is appended last.
			if (_old == null)
			{
				_root.AppendChild(_list);
			}
			else
			{
				_root.ReplaceChild(_list, _old);
			}
			// The document is saved before the field is switched, so a failed save leaves the old
			// map in memory. The list passed in is then kept as given.
			_Document.Save(FileName);
			_DomainMapList = _domainMapList;
		}

		#endregion
	}
}
