/*
 * A plain schema-name and table-name pair, filled by MetaData.GetChildTables and
 * Util.GetScemaAndTableFromTableName.
 */
namespace NewSync.Data
{
    public class SchemaAndTable
    {
        private string _schemaName;
        private string _tableName;

        public string SchemaName
        {
            get { return _schemaName; }
            set { _schemaName = value; }
        }
        public string TableName
        {
            get { return _tableName; }
            set { _tableName = value; }
        }
    }
}
