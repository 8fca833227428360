/*
 * The relation kind that DBOGenerator creates when a configured TableRelation has Type LookUp;
 * apart from its label, all behaviour comes from BaseRelation.
 */
namespace Ralnofen.DBOGenerator
{
	public class LookUpRelation : BaseRelation
	{
		public LookUpRelation(DBOGenerator _dBOGenerator, BaseTable _baseTable, TableRelation _tableRelation)
			: base(_dBOGenerator, _baseTable, _tableRelation)
		{
		}

		public override string InformationString()
		{
			return "Relation : LookUp";
		}
	}
}
