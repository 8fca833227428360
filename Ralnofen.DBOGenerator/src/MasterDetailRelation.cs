/*
 * The relation kind created for Type MasterDetail; it differs from BaseRelation only in the label
 * InformationString returns.
 */
namespace Ralnofen.DBOGenerator
{
	public class MasterDetailRelation : BaseRelation
	{
		public MasterDetailRelation(DBOGenerator _dBOGenerator, BaseTable _baseTable, TableRelation _tableRelation)
			: base(_dBOGenerator, _baseTable, _tableRelation)
		{
		}

		public override string InformationString()
		{
			return "Relation : MasterDetail";
		}
	}
}
