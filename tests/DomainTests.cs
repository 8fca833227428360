/*
 * Runs the checked-in domain classes against the test data. It fills a master collection, follows
 * the master-detail and lookup relations, finds objects by filter and by row, and reads a relation
 * that is added to the configuration only at run time, through the non-public SubDomain.
 */
using System;
using System.Reflection;
using Ralnofen.DBOGenerator;
using Ralnofen.Domain;
using Xunit;

namespace Tests
{
	[Collection("Database")]
	public class DomainTests
	{
		private static MMasterCollection FillMasters()
		{
			MMasterCollection _masters = new MMasterCollection();
			_masters.Fill(DatabaseFixture.Connect());
			return _masters;
		}

		[Fact]
		public void FillsAndNavigatesBothRelations()
		{
			MMasterCollection _masters = FillMasters();

			Assert.Equal(2, _masters.Count);
			MMaster _master = _masters.GetObjectWrapper("PrimaryKey = 1");
			Assert.Equal(new DateTime(2006, 5, 1), _master.PurchaseDate);
			MDetailCollection _details = _master.MDetail_MasterDetail;
			Assert.Equal(2, _details.Count);
			MDetail _detail = _details.GetObjectWrapper("ItemKey = 1");
			// Master 1 has two lines; the line with item 1 has quantity 3, and its item is named
			// Pencil.
			Assert.Equal(3.0, _detail.Qty);
			Assert.Equal("Pencil", _detail.MItem_LookUp[0].Name);
			Assert.Equal(1, _detail.MItem_LookUp.Count);
		}

		[Fact]
		public void FindsObjectsByFilterAndRowAndGivesNullOutsideThem()
		{
			MMasterCollection _masters = FillMasters();
			MMaster _master = _masters.GetObjectWrapper("PrimaryKey = 2");

			// A lookup by the object's own row returns the same instance.
			Assert.Same(_master, _masters.GetObjectWrapper(_master.Row));
			Assert.Null(_masters.GetObjectWrapper("PrimaryKey = 3"));
			// A row from another table is not found in an empty detail collection.
			Assert.Null(new MDetailCollection().GetObjectWrapper(_master.Row));
			// Index 2 of two objects, and index -1, both give null through the generated
			// CreateObject.
			Assert.Null(_masters[2]);
			Assert.Null(_masters[-1]);
			MItem _item = _master.MDetail_MasterDetail[0].MItem_LookUp[0];
			Assert.Equal("Pencil", _item.Name);
			MDetail _nullNamed = _masters.GetObjectWrapper("PrimaryKey = 1").MDetail_MasterDetail.GetObjectWrapper("ItemKey = 2");
			Assert.Null(_nullNamed.MItem_LookUp[0].Name);
		}

		[Fact]
		public void ConfiguredSomeSelectRelationIsASomeSelectRelation()
		{
			// By DBOGenerator's naming rule, SomeSelect resolves to a class named
			// SomeSelectRelation. Here it joins master 2 to its single detail, whose quantity is
			// 10.
			TableRelation _someSelect = new TableRelation("SomeSelect", "MMASTER", new string[] { "PrimaryKey" }, "MDETAIL", new string[] { "MasterKey" });
			DBOConfiguration.Instance.TableRelations.Add(_someSelect);
			try
			{
				MMaster _master = FillMasters().GetObjectWrapper("PrimaryKey = 2");
				// No generated property exists for this relation, and SubDomain is not public, so
				// reflection reads it.
				object _subDomain = typeof(BaseObjectWrapper).GetProperty("SubDomain", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_master, null);
				MDetailCollection _details = (MDetailCollection)((SubDomainHelper)_subDomain)["MDetail", "SomeSelect"];

				Assert.Equal(1, _details.Count);
				Assert.Equal(10.0, _details[0].Qty);
			}
			finally
			{
				DBOConfiguration.Instance.TableRelations.Remove(_someSelect);
			}
		}
	}
}
