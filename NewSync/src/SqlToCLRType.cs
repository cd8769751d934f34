/*
 * Maps a SQL Server type name to the CLR type used for its values. The comparison is exact and
 * case-sensitive, so "INT" or an unlisted type such as "bigint" throws an Exception. The char,
 * varchar and nvarchar types all map to string, float maps to double, tinyint to byte, and both
 * datetime types to DateTime.
 */
using System;

namespace NewSync
{
    public class SqlToCLRType
    {
        public static Type GetCLRType(string typeName)
        {
            Type res; 
            switch (typeName)
            {
                case "int":
                    res = typeof(int);
                    break;
                case "varchar":
                    res = typeof(string);
                    break;
                case "decimal":
                    res = typeof(decimal);
                    break;
                case "bit":
                    res = typeof(bool);
                    break;
                case "char":
                    res = typeof(string);
                    break;
                case "float":
                    res = typeof(double);
                    break;
                case "smalldatetime":
                    res = typeof(DateTime);
                    break;
                case "datetime":
                    res = typeof(DateTime);
                    break;
                case "tinyint":
                    res = typeof(byte);
                    break;
                case "nvarchar":
                    res = typeof(string);
                    break;
                default:
                    throw new Exception("Неправильный тип данных");

            }
            return res;
        }

    }
}
