/*
 * Loads a relation's child rows by selecting every column of MDETAIL, filtered by the base class's
 * foreign-key condition built from the owner's row.
 */
using System.Data;

namespace Ralnofen.DBOGenerator
{
    public class SomeSelectRelation : BaseRelation
    {
        public SomeSelectRelation(DBOGenerator _dBOGenerator, BaseTable _baseTable, TableRelation _tableRelation)
            : base(_dBOGenerator, _baseTable, _tableRelation)
        {
        }

        public override string InformationString()
        {
            return "Relation : SomeSelect";
        }

        public override DataTable GetChildTable(BaseObjectWrapper _owner)
        {
            // The filter text is inserted directly after WHERE.
            string SqlStr = string.Format("SELECT * FROM MDETAIL WHERE {0}", base.GetForeignKeyFilter(_owner.Row));

            // Only the first table of the returned dataset is used.
            return _DBOGenerator.Connection.ExecuteDataset(SqlStr).Tables[0];
        }
    }
}
