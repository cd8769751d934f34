/*
 * Serializes a System.Data.DataTable to a BinaryWriter and rebuilds it from a BinaryReader. Load
 * must read each field in the same order and width that Save writes it, so the two methods change
 * together. Each column's TypeCode, stored once in the header, decides for every cell which
 * BinaryWriter overload Save uses and which BinaryReader call Load makes back. No per-cell marker
 * is written other than the null flag.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace GarlaTo.Util
{
    /// <summary>
    /// Writes a table to a binary stream and reads it back (the transfer files of Stock/ShiftsOut
    /// and Stock/ShiftsIn): the table name, the columns (name, TypeCode, read-only), the row count,
    /// then each value after its null flag; the layout of the exchange files of Sync.
    /// </summary>
    public static class DataTable
    {
        /// <summary>
        /// state: the progress window of a long run (Sync); the transfer files pass null.
        /// </summary>
        public static void Save(Sync.State state, System.Data.DataTable table, BinaryWriter writer)
        {
            int columnsCount = table.Columns.Count;
            writer.Write(table.TableName);
            writer.Write(columnsCount);
            for (int n = 0; n < columnsCount; n++)
            {
                writer.Write(table.Columns[n].ColumnName);
                // The TypeCode is stored as its int value. For example, an int column writes 9
                // (TypeCode.Int32) and a string column writes 18 (TypeCode.String).
                writer.Write((int)Type.GetTypeCode(table.Columns[n].DataType));
                writer.Write(table.Columns[n].ReadOnly);
            }

            int count = table.Rows.Count;
            // The row count precedes the rows because Load has no other way to know where the
            // table ends in the stream.
            writer.Write(count);
            for (int n = 0; n < count; n++)
            {
                System.Data.DataRow row = table.Rows[n];
                for (int i = 0; i < columnsCount; i++)
                {
                    // A null flag is written for every cell; when it is true, no value bytes
                    // follow and Load leaves the cell as DBNull.
                    writer.Write(row.IsNull(i));
                    if (!row.IsNull(i))
                        switch (Type.GetTypeCode(table.Columns[i].DataType))
                        {
                            case TypeCode.Boolean: writer.Write((bool)row[i]); break;
                            case TypeCode.Byte: writer.Write((byte)row[i]); break;
                            case TypeCode.Char: writer.Write((char)row[i]); break;
                            // ToBinary packs the ticks together with DateTimeKind into one long,
                            // so Load's FromBinary restores both.
                            case TypeCode.DateTime: writer.Write(((DateTime)row[i]).ToBinary()); break;
                            case TypeCode.Decimal: writer.Write((decimal)row[i]); break;
                            case TypeCode.Double: writer.Write((double)row[i]); break;
                            case TypeCode.Int16: writer.Write((short)row[i]); break;
                            case TypeCode.Int32: writer.Write((int)row[i]); break;
                            case TypeCode.Int64: writer.Write((long)row[i]); break;
                            // BinaryFormatter writes straight onto BaseStream, so its bytes sit
                            // inline between the writer's own fields. Load must deserialize them
                            // from that same position.
                            case TypeCode.Object: new BinaryFormatter().Serialize(writer.BaseStream, row[i]); break;
                            case TypeCode.Single: writer.Write((float)row[i]); break;
                            case TypeCode.String: writer.Write((string)row[i]); break;
                        }
                }
            }
        }

        public static System.Data.DataTable Load(Sync.State state, BinaryReader reader)
        {
            // The table name is the first field of the stream, matching Save.
            System.Data.DataTable table = new System.Data.DataTable(reader.ReadString());
            int columnsCount = reader.ReadInt32();
            TypeCode[] types = new TypeCode[columnsCount];
            for (int n = 0; n < columnsCount; n++)
            {
                string name = reader.ReadString();
                types[n] = (TypeCode)reader.ReadInt32();
                // The type is rebuilt from the TypeCode's name, for example 9 gives "Int32" and
                // then typeof(System.Int32). Object, Empty and DBNull columns become plain object
                // columns.
                Type type = types[n] == TypeCode.Object || types[n] == TypeCode.Empty || types[n] == TypeCode.DBNull
                    ? typeof(object) : Type.GetType("System." + types[n]);
                // ReadOnly is read after the name and the TypeCode, which is the order in which
                // Save writes the three column fields.
                table.Columns.Add(name, type).ReadOnly = reader.ReadBoolean();
            }

            int count = reader.ReadInt32();
            for (int n = 0; n < count; n++)
            {
                // One array per row is filled in column order and handed to Rows.Add whole.
                object[] values = new object[columnsCount];
                for (int i = 0; i < columnsCount; i++)
                {
                    // DBNull is the default, so a cell whose flag is true stays null without a
                    // further read.
                    values[i] = DBNull.Value;
                    if (!reader.ReadBoolean())
                        switch (types[i])
                        {
                            case TypeCode.Boolean: values[i] = reader.ReadBoolean(); break;
                            case TypeCode.Byte: values[i] = reader.ReadByte(); break;
                            case TypeCode.Char: values[i] = reader.ReadChar(); break;
                            case TypeCode.DateTime: values[i] = DateTime.FromBinary(reader.ReadInt64()); break;
                            case TypeCode.Decimal: values[i] = reader.ReadDecimal(); break;
                            case TypeCode.Double: values[i] = reader.ReadDouble(); break;
                            case TypeCode.Int16: values[i] = reader.ReadInt16(); break;
                            case TypeCode.Int32: values[i] = reader.ReadInt32(); break;
                            case TypeCode.Int64: values[i] = reader.ReadInt64(); break;
                            // This deserializes the object from the exact stream position where
                            // Save's BinaryFormatter wrote it, with a binder from Sync.Download
                            // set on the formatter.
                            case TypeCode.Object: values[i] = new BinaryFormatter { Binder = new Sync.Download.ObjectColumnBinder() }.Deserialize(reader.BaseStream); break;
                            case TypeCode.Single: values[i] = reader.ReadSingle(); break;
                            case TypeCode.String: values[i] = reader.ReadString(); break;
                        }
                }
                table.Rows.Add(values);
            }
            return table;
        }
    }
}
