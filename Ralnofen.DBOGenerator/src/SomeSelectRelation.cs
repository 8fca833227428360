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
            return string.Format("Relation : SomeSelect");
        }

        public override DataTable GetChildTable(BaseObjectWrapper _NewObject)
        {
            string TmpStr = base.GetForeignKeyFilter(_NewObject.Row);

            // The detail table is always MDETAIL; only the WHERE filter changes with the parent
            // row.
            string SqlStr = string.Format("SELECT * FROM MDETAIL WHERE {0}", TmpStr);

            DataSet TmpDataset = _DBOGenerator.Connection.ExecuteDataset(SqlStr);

            // A single SELECT fills one table, so Tables[0] holds every matching child row.
            return TmpDataset.Tables[0];
        }
    }
}
