/*
 * Converts an SMO column data type into the SqlDbType to use for a SqlClient parameter. Each
 * listed SMO type maps to the SqlDbType of the same name. Decimal and Numeric both become Decimal.
 * Every other value falls to NVarChar.
 */
using System.Data;
using Microsoft.SqlServer.Management.Smo;

namespace GarlaTo.Sync
{
    /// <summary>
    /// The SqlClient parameter type of a column type.
    /// </summary>
    internal static class DbTypeConverter
    {
        public static SqlDbType ToSqlDbType(DataType dataType)
        {
            switch (dataType.SqlDataType)
            {
                case SqlDataType.BigInt: return SqlDbType.BigInt;
                case SqlDataType.Binary: return SqlDbType.Binary;
                case SqlDataType.Bit: return SqlDbType.Bit;
                case SqlDataType.Char: return SqlDbType.Char;
                case SqlDataType.Date: return SqlDbType.Date;
                case SqlDataType.DateTime: return SqlDbType.DateTime;
                case SqlDataType.DateTime2: return SqlDbType.DateTime2;
                // SqlDbType has no Numeric member, so numeric columns are sent as Decimal.
                case SqlDataType.Decimal: case SqlDataType.Numeric: return SqlDbType.Decimal;
                case SqlDataType.Float: return SqlDbType.Float;
                case SqlDataType.Image: return SqlDbType.Image;
                case SqlDataType.Int: return SqlDbType.Int;
                case SqlDataType.Money: return SqlDbType.Money;
                case SqlDataType.NChar: return SqlDbType.NChar;
                case SqlDataType.NText: return SqlDbType.NText;
                case SqlDataType.Real: return SqlDbType.Real;
                case SqlDataType.SmallDateTime: return SqlDbType.SmallDateTime;
                case SqlDataType.SmallInt: return SqlDbType.SmallInt;
                case SqlDataType.SmallMoney: return SqlDbType.SmallMoney;
                case SqlDataType.Text: return SqlDbType.Text;
                case SqlDataType.Time: return SqlDbType.Time;
                case SqlDataType.TinyInt: return SqlDbType.TinyInt;
                case SqlDataType.UniqueIdentifier: return SqlDbType.UniqueIdentifier;
                case SqlDataType.VarBinary: return SqlDbType.VarBinary;
                case SqlDataType.VarChar: return SqlDbType.VarChar;
                case SqlDataType.Xml: return SqlDbType.Xml;
                // NVarChar itself takes this branch, as does every SMO type not listed above, such
                // as NVarCharMax or VarCharMax, which all become NVarChar.
                default: return SqlDbType.NVarChar;
            }
        }
    }
}
