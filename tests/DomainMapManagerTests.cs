/*
 * Tests DomainMapManager and FileManager in temporary folders. It checks which tables get new
 * domain maps, whether a domain's source file already exists, how old and new maps are joined, and
 * how an existing file is moved aside under a free .unused name.
 */
using System.Collections;
using System.IO;
using Ralnofen.DBOGenerator;
using Xunit;

namespace Tests
{
	[Collection("Database")]
	public class DomainMapManagerTests
	{
		[Fact]
		public void NewDomainsAreTheUnmappedTablesAndNeverExist()
		{
			DomainMapList _old = new DomainMapList();
			DomainMap _header = new DomainMap("MMASTER", "Header", "Headers");
			_old.Add(_header);
			// The table name is lowercase on purpose. MDETAIL still does not appear among the new
			// domains, which shows that mapped tables match regardless of case.
			_old.Add(new DomainMap("mdetail", "Line", "Lines"));
			DomainMapList _new = null;
			string _path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(_path);
			// Header.vb exists, so a domain's file counts under either language's extension. No
			// file exists for Headers, so the header's collection does not count as existing.
			File.WriteAllText(Path.Combine(_path, "Header.vb"), "");
			File.WriteAllText(Path.Combine(_path, "MItem.cs"), "");
			try
			{
				// _new is filled through ref. The returned list and _new each hold two entries,
				// one for each unmapped table.
				ArrayList _newDomains = DomainMapManager.GetNewDomain(DatabaseFixture.Connect(), _old, ref _new);

				Assert.Equal(2, _newDomains.Count);
				Assert.Equal(2, _new.Count);
				DomainMap _item = (DomainMap)_newDomains[1];
				Assert.Equal("MITEM", _item.TableName);
				// The new map's collection name is MItemCollection, not the table name plus
				// Collection that DBOConfiguration uses for unmapped tables.
				Assert.Equal("MItemCollection", _item.CollectionDomainName);
				Assert.False(DomainMapManager.IsDomainExist(_path, _newDomains, _item));
				Assert.True(DomainMapManager.IsDomainExist(_path, _newDomains, _header));
				Assert.False(DomainMapManager.IsDomainCollectionExist(_path, _newDomains, _header));
				ArrayList _all = new ArrayList(DomainMapManager.ConcatDomainMapList(_old, _new));
				Assert.Equal(4, _all.Count);
				// The joined list holds the old maps first, in their order, then the new ones.
				Assert.Same(_header, _all[0]);
				Assert.Same(_item, _all[3]);
			}
			finally
			{
				Directory.Delete(_path, true);
			}
		}

		[Fact]
		public void FileManagerPutsAnExistingFileAsideWithoutOverwriting()
		{
			string _path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(_path);
			try
			{
				// When there is nothing to move, the result is an empty string.
				Assert.Equal(string.Empty, FileManager.MakeUnUsedIfExist(_path, "MItem.cs"));
				File.WriteAllText(Path.Combine(_path, "MItem.cs"), "first");
				Assert.Equal("MItem.cs.unused", FileManager.MakeUnUsedIfExist(_path, "MItem.cs"));
				File.WriteAllText(Path.Combine(_path, "MItem.cs"), "second");
				// When .unused is taken, a number is added, starting at 1. Afterward the original
				// name is free again, so a new file can be written there.
				Assert.Equal("MItem.cs.unused1", FileManager.MakeUnUsedIfExist(_path, "MItem.cs"));

				Assert.False(File.Exists(Path.Combine(_path, "MItem.cs")));
				Assert.Equal("first", File.ReadAllText(Path.Combine(_path, "MItem.cs.unused")));
				Assert.Equal("second", File.ReadAllText(Path.Combine(_path, "MItem.cs.unused1")));
			}
			finally
			{
				Directory.Delete(_path, true);
			}
		}
	}
}
