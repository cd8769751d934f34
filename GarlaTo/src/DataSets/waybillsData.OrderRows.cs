/*
 * Four nested row classes of the waybillsData dataset give typed access to rows of the OrderLines,
 * OrderS, Suppliers and PriceList tables. Each row caches its owning table, cast to the typed
 * table class, once in its constructor. Each column property then reads or writes a cell through
 * the DataRow indexer, keyed by that table's column object. Getters unbox the stored object to the
 * column's CLR type. Some turn a DBNull cast failure into a StrongTypingException, some return an
 * empty string, and the rest let the raw InvalidCastException escape. Paired Is...Null and
 * Set...Null methods test and store DBNull, and OrderLinesRow and OrderSRow reach their parent
 * rows through relations looked up by name.
 */
using System;
using System.Data;

using GarlaTo.DataSets;

using System.IO.Compression;

using System.Net.Mail;


using System.Windows.Forms;


namespace GarlaTo.DataSets
{
    public partial class waybillsData : DataSet
    {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class OrderLinesRow : DataRow
        {
            /// <summary>
            /// The owning table, held as an OrderLinesDataTable so the accessors can name typed
            /// columns such as IdColumn or QnttyColumn without a cast or a name lookup on each
            /// access. It is assigned only in the constructor, and every accessor below
            /// dereferences it.
            /// </summary>
            private OrderLinesDataTable tableOrderLines;
    
            /// <summary>
            /// The constructor is internal and takes a DataRowBuilder, which the DataTable supplies
            /// when it creates rows (for example through NewRow), so code outside the assembly gets
            /// OrderLinesRow objects from the table rather than by constructing them. The cast of
            /// this.Table throws InvalidCastException if the builder belongs to a table of another
            /// class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OrderLinesRow(DataRowBuilder rb) : 
                    base(rb)
            {
                // The base constructor has already bound the row to its table, so Table is valid
                // here. Caching it now means the cast happens once per row instead of once per
                // property access.
                this.tableOrderLines = ((OrderLinesDataTable)(this.Table));
            }
            
            /// <summary>
            /// Id has no try block, unlike GoodsVsContragentsId. If the cell holds DBNull, unboxing
            /// DBNull to int throws a bare InvalidCastException with no column name in the message.
            /// This class offers no IsIdNull, so a caller that must test it has to use
            /// DataRow.IsNull with the table's IdColumn.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Id
            {
                get
                {
                    // The indexer returns object, so this cast is an unboxing and succeeds only
                    // when the stored value is a boxed int. A DBNull cell or a value of another
                    // type ends in InvalidCastException.
                    return ((int)(this[this.tableOrderLines.IdColumn]));
                }
                set
                {
                    // Assignment goes through the ordinary DataRow path: the value is converted to
                    // the column's type, ColumnChanging and ColumnChanged fire, column constraints
                    // are checked, and an Unchanged row becomes Modified until AcceptChanges or
                    // RejectChanges.
                    this[this.tableOrderLines.IdColumn] = value;
                }
            }
            
            /// <summary>
            /// Like Id, DocId is read with an unguarded cast, so a DBNull DocId surfaces from the
            /// getter as InvalidCastException rather than StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DocId
            {
                get
                {
                    return ((int)(this[this.tableOrderLines.DocIdColumn]));
                }
                set
                {
                    this[this.tableOrderLines.DocIdColumn] = value;
                }
            }
            
            /// <summary>
            /// GoodsVsContragentsId is one of the three OrderLines columns whose getter is wrapped.
            /// A DBNull cell becomes a StrongTypingException naming column and table, with the
            /// InvalidCastException as inner exception. Call IsGoodsVsContragentsIdNull first to
            /// avoid the throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int GoodsVsContragentsId
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableOrderLines.GoodsVsContragentsIdColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        // The two literals are joined by the + into one message; the split inside
                        // the word is only in the source text and does not appear in the thrown
                        // message.
                        throw new StrongTypingException("The value for column \'GoodsVsContragentsId\' in table \'OrderLines\' is DBNu" +
                                "ll.", e);
                    }
                }
                // The setter takes a non-nullable int, so it can never store DBNull.
                // SetGoodsVsContragentsIdNull is the only way this class clears the cell.
                set
                {
                    this[this.tableOrderLines.GoodsVsContragentsIdColumn] = value;
                }
            }
            
            /// <summary>
            /// GoodsId is unguarded like Id: DBNull in this cell makes the getter throw
            /// InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int GoodsId
            {
                get
                {
                    return ((int)(this[this.tableOrderLines.GoodsIdColumn]));
                }
                set
                {
                    this[this.tableOrderLines.GoodsIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Worked case: with 5 stored, Qntty returns 5. After SetQnttyNull, IsQnttyNull returns
            /// true and reading Qntty throws StrongTypingException. Assigning 7 makes IsQnttyNull
            /// false again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Qntty
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableOrderLines.QnttyColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        // The original InvalidCastException is passed as the inner exception, so
                        // the stack of the failed unboxing stays available to whoever catches
                        // this.
                        throw new StrongTypingException("The value for column \'Qntty\' in table \'OrderLines\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableOrderLines.QnttyColumn] = value;
                }
            }
            
            /// <summary>
            /// QnttySum holds a decimal. The unboxing needs a boxed decimal, so a stored double or
            /// int would also fail here and be reported with the same DBNull message, because the
            /// catch does not distinguish causes.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal QnttySum
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableOrderLines.QnttySumColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'QnttySum\' in table \'OrderLines\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableOrderLines.QnttySumColumn] = value;
                }
            }
            
            /// <summary>
            /// Note never throws on DBNull: the getter checks IsNoteNull first and returns
            /// string.Empty. A never-set Note and one set to "" therefore read the same, and only
            /// IsNoteNull tells them apart.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Note
            {
                get
                {
                    if (this.IsNoteNull())
                    {
                        return string.Empty;
                    }
                    else
                    {
                        // This branch runs only when the cell is not DBNull, so the cast is to
                        // string from a non-null object and yields the stored text.
                        return ((string)(this[this.tableOrderLines.NoteColumn]));
                    }
                }
                // Assigning string.Empty stores an empty string, not DBNull, so IsNoteNull stays
                // false afterwards. Call SetNoteNull to make the cell null.
                set
                {
                    this[this.tableOrderLines.NoteColumn] = value;
                }
            }
            
            /// <summary>
            /// MD is read with an unguarded unboxing to DateTime, so DBNull here raises
            /// InvalidCastException. In OrderSRow the MD getter is wrapped instead.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime MD
            {
                get
                {
                    return ((global::System.DateTime)(this[this.tableOrderLines.MDColumn]));
                }
                set
                {
                    this[this.tableOrderLines.MDColumn] = value;
                }
            }
            
            /// <summary>
            /// MW is a string read without a null check. A DBNull cell throws InvalidCastException
            /// here, whereas OrderSRow.MW returns string.Empty for the same state.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MW
            {
                get
                {
                    return ((string)(this[this.tableOrderLines.MWColumn]));
                }
                set
                {
                    this[this.tableOrderLines.MWColumn] = value;
                }
            }
            
            /// <summary>
            /// OrdersRow follows the Orders_OrderLines relation in this table's ParentRelations.
            /// GetParentRow matches this row's child key values against the parent table and
            /// returns null when no parent row matches. The result is cast to the typed OrdersRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrdersRow OrdersRow
            {
                get
                {
                    // The relation is found by name on every call. The cast to OrdersRow assumes
                    // the relation's parent table holds OrdersRow objects.
                    return ((OrdersRow)(this.GetParentRow(this.Table.ParentRelations["Orders_OrderLines"])));
                }
                set
                {
                    // SetParentRow does not store an object reference. It copies the parent's key
                    // values into this row's child key columns of the relation, so those columns
                    // change and raise their own column-change events.
                    this.SetParentRow(value, this.Table.ParentRelations["Orders_OrderLines"]);
                }
            }
            
            /// <summary>
            /// Tests the cell through DataRow.IsNull. A true result means the GoodsVsContragentsId
            /// getter would throw StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGoodsVsContragentsIdNull()
            {
                return this.IsNull(this.tableOrderLines.GoodsVsContragentsIdColumn);
            }
            
            /// <summary>
            /// Stores Convert.DBNull, which is DBNull.Value, through the same indexer as the
            /// setter. Any constraint on the column that forbids nulls is enforced at this point,
            /// just as for any other write.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGoodsVsContragentsIdNull()
            {
                this[this.tableOrderLines.GoodsVsContragentsIdColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for the Qntty getter. When this returns true, reading Qntty throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQnttyNull()
            {
                return this.IsNull(this.tableOrderLines.QnttyColumn);
            }
            
            /// <summary>
            /// Clears Qntty to DBNull, after which IsQnttyNull returns true until a new int is
            /// assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQnttyNull()
            {
                this[this.tableOrderLines.QnttyColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for QnttySum. Check it before summing values across rows, since one DBNull
            /// cell makes the getter throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQnttySumNull()
            {
                return this.IsNull(this.tableOrderLines.QnttySumColumn);
            }
            
            /// <summary>
            /// Marks QnttySum as DBNull. The row's state changes exactly as it would for any
            /// assignment.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQnttySumNull()
            {
                this[this.tableOrderLines.QnttySumColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// True only for DBNull. An empty-string Note returns false here even though the Note
            /// getter yields "" in both cases.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNoteNull()
            {
                return this.IsNull(this.tableOrderLines.NoteColumn);
            }
            
            /// <summary>
            /// Makes Note DBNull. The Note getter keeps returning string.Empty, so read IsNoteNull
            /// to observe the change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNoteNull()
            {
                this[this.tableOrderLines.NoteColumn] = System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class OrderSRow : DataRow
        {
            /// <summary>
            /// The owning OrderS table, cached in the constructor as an OrderSDataTable. It gives
            /// each accessor in this class typed column handles, such as SupplierSumColumn and
            /// ReestrDateColumn.
            /// </summary>
            private OrderSDataTable tableOrderS;
    
            /// <summary>
            /// Internal and built from a DataRowBuilder, like the other row constructors in this
            /// file, so OrderSRow objects come from their table. The cast of Table throws if the
            /// table is not an OrderSDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OrderSRow(DataRowBuilder rb) : 
                    base(rb)
            {
                // Caches the typed table once, so the many column accessors below do not repeat
                // the cast.
                this.tableOrderS = ((OrderSDataTable)(this.Table));
            }
            
            /// <summary>
            /// Unlike OrderLinesRow.DocId, this DocId is wrapped and has IsDocIdNull and
            /// SetDocIdNull. DBNull therefore produces a StrongTypingException naming the OrderS
            /// table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DocId
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableOrderS.DocIdColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'DocId\' in table \'OrderS\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableOrderS.DocIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Id is also wrapped and nullable here, which differs from OrderLinesRow.Id. Code that
            /// reads ids from both tables must handle the two exception types.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Id
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableOrderS.IdColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Id\' in table \'OrderS\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableOrderS.IdColumn] = value;
                }
            }
            
            /// <summary>
            /// GoodsId has no try block and no IsNull helper. A DBNull cell raises
            /// InvalidCastException from the getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int GoodsId
            {
                get
                {
                    return ((int)(this[this.tableOrderS.GoodsIdColumn]));
                }
                set
                {
                    this[this.tableOrderS.GoodsIdColumn] = value;
                }
            }
            
            /// <summary>
            /// GoodsVsContragentsId is unguarded in this table, while OrderLinesRow wraps the
            /// column of the same name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int GoodsVsContragentsId
            {
                get
                {
                    return ((int)(this[this.tableOrderS.GoodsVsContragentsIdColumn]));
                }
                set
                {
                    this[this.tableOrderS.GoodsVsContragentsIdColumn] = value;
                }
            }
            
            /// <summary>
            /// SupplierId is unguarded. DBNull surfaces as InvalidCastException, and this class has
            /// no IsSupplierIdNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SupplierId
            {
                get
                {
                    return ((int)(this[this.tableOrderS.SupplierIdColumn]));
                }
                set
                {
                    this[this.tableOrderS.SupplierIdColumn] = value;
                }
            }
            
            /// <summary>
            /// SupplierName casts straight to string, without the empty-string fallback used for
            /// BatchNumber, Note and MW. A DBNull cell therefore throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SupplierName
            {
                get
                {
                    return ((string)(this[this.tableOrderS.SupplierNameColumn]));
                }
                set
                {
                    this[this.tableOrderS.SupplierNameColumn] = value;
                }
            }
            
            /// <summary>
            /// BatchNumber returns string.Empty when the cell is DBNull, so it never throws for a
            /// missing value. Use IsBatchNumberNull to tell DBNull from an empty batch number.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BatchNumber
            {
                get
                {
                    if (this.IsBatchNumberNull())
                    {
                        return string.Empty;
                    }
                    else
                    {
                        return ((string)(this[this.tableOrderS.BatchNumberColumn]));
                    }
                }
                set
                {
                    this[this.tableOrderS.BatchNumberColumn] = value;
                }
            }
            
            /// <summary>
            /// ReadyBefore is a wrapped DateTime. There is no default date on DBNull; the getter
            /// throws StrongTypingException, so test IsReadyBeforeNull when the value may be
            /// absent.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ReadyBefore
            {
                get
                {
                    try
                    {
                        return ((global::System.DateTime)(this[this.tableOrderS.ReadyBeforeColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'ReadyBefore\' in table \'OrderS\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableOrderS.ReadyBeforeColumn] = value;
                }
            }
            
            /// <summary>
            /// ReestrPrice unboxes to decimal inside the try, so DBNull or a non-decimal boxed
            /// value both end in the same StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ReestrPrice
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableOrderS.ReestrPriceColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'ReestrPrice\' in table \'OrderS\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableOrderS.ReestrPriceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ReestrDate
            {
                get
                {
                    try
                    {
                        return ((global::System.DateTime)(this[this.tableOrderS.ReestrDateColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'ReestrDate\' in table \'OrderS\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableOrderS.ReestrDateColumn] = value;
                }
            }
            
            /// <summary>
            /// NDSTax is stored as a byte, so unboxing succeeds only for a boxed byte and the
            /// setter accepts only 0 to 255. For example, 20 round-trips as 20, while a value such
            /// as 300 cannot be passed as a byte at all.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte NDSTax
            {
                get
                {
                    try
                    {
                        return ((byte)(this[this.tableOrderS.NDSTaxColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'NDSTax\' in table \'OrderS\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableOrderS.NDSTaxColumn] = value;
                }
            }
            
            /// <summary>
            /// Price is read with an unguarded decimal cast and has no IsNull helper here. DBNull
            /// makes the getter throw InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Price
            {
                get
                {
                    return ((decimal)(this[this.tableOrderS.PriceColumn]));
                }
                set
                {
                    this[this.tableOrderS.PriceColumn] = value;
                }
            }
            
            /// <summary>
            /// Qntty is unguarded in OrderS, whereas OrderQntty and SupplierQntty below are wrapped
            /// and nullable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Qntty
            {
                get
                {
                    return ((int)(this[this.tableOrderS.QnttyColumn]));
                }
                set
                {
                    this[this.tableOrderS.QnttyColumn] = value;
                }
            }
            
            /// <summary>
            /// Worked case: OrderQntty holding 12 reads as 12. After SetOrderQnttyNull,
            /// IsOrderQnttyNull is true and the getter throws StrongTypingException with the
            /// InvalidCastException inside.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int OrderQntty
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableOrderS.OrderQnttyColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'OrderQntty\' in table \'OrderS\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableOrderS.OrderQnttyColumn] = value;
                }
            }
            
            /// <summary>
            /// OrderSum is a wrapped decimal. Nothing here links it to OrderQntty or Price; the row
            /// stores whatever value was last assigned to each column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal OrderSum
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableOrderS.OrderSumColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'OrderSum\' in table \'OrderS\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableOrderS.OrderSumColumn] = value;
                }
            }
            
            /// <summary>
            /// Same pattern as BatchNumber: DBNull reads as string.Empty, and IsNoteNull is the
            /// only way to detect the null state.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Note
            {
                get
                {
                    if (this.IsNoteNull())
                    {
                        return string.Empty;
                    }
                    else
                    {
                        return ((string)(this[this.tableOrderS.NoteColumn]));
                    }
                }
                set
                {
                    this[this.tableOrderS.NoteColumn] = value;
                }
            }
            
            /// <summary>
            /// MD is wrapped here and has IsMDNull and SetMDNull, unlike OrderLinesRow.MD, which
            /// throws a bare InvalidCastException on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime MD
            {
                get
                {
                    try
                    {
                        return ((global::System.DateTime)(this[this.tableOrderS.MDColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'MD\' in table \'OrderS\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableOrderS.MDColumn] = value;
                }
            }
            
            /// <summary>
            /// MW returns string.Empty for DBNull in this table. Writing string.Empty stores an
            /// empty string and leaves IsMWNull false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MW
            {
                get
                {
                    if (this.IsMWNull())
                    {
                        return string.Empty;
                    }
                    else
                    {
                        return ((string)(this[this.tableOrderS.MWColumn]));
                    }
                }
                set
                {
                    this[this.tableOrderS.MWColumn] = value;
                }
            }
            
            /// <summary>
            /// SupplierIndicator is a wrapped int, with IsSupplierIndicatorNull and
            /// SetSupplierIndicatorNull below for checking and clearing it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SupplierIndicator
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableOrderS.SupplierIndicatorColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'SupplierIndicator\' in table \'OrderS\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableOrderS.SupplierIndicatorColumn] = value;
                }
            }
            
            /// <summary>
            /// SupplierQntty is a wrapped int. On DBNull it throws StrongTypingException rather
            /// than reading as zero.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SupplierQntty
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableOrderS.SupplierQnttyColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'SupplierQntty\' in table \'OrderS\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableOrderS.SupplierQnttyColumn] = value;
                }
            }
            
            /// <summary>
            /// SupplierSum is a wrapped decimal. As with the other sums, a DBNull cell must be
            /// tested with IsSupplierSumNull before reading if the caller wants no exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal SupplierSum
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableOrderS.SupplierSumColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'SupplierSum\' in table \'OrderS\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableOrderS.SupplierSumColumn] = value;
                }
            }
            
            /// <summary>
            /// OrderMRow walks the OrderM_OrderS relation by name. It returns null when no parent
            /// row matches this row's key values, and setting it copies the parent's key values
            /// into this row's child key columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderMRow OrderMRow
            {
                get
                {
                    // The cast assumes the relation's parent table holds OrderMRow objects. A null
                    // parent passes through the cast as null.
                    return ((OrderMRow)(this.GetParentRow(this.Table.ParentRelations["OrderM_OrderS"])));
                }
                set
                {
                    this.SetParentRow(value, this.Table.ParentRelations["OrderM_OrderS"]);
                }
            }
            
            /// <summary>
            /// Guard for DocId. Reading DocId while this returns true throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDocIdNull()
            {
                return this.IsNull(this.tableOrderS.DocIdColumn);
            }
            
            /// <summary>
            /// Stores DBNull through the indexer, so column constraints and change events apply as
            /// for any other write.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDocIdNull()
            {
                this[this.tableOrderS.DocIdColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when Id is DBNull, which is the case where the Id getter would throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIdNull()
            {
                return this.IsNull(this.tableOrderS.IdColumn);
            }
            
            /// <summary>
            /// Clears Id. A constraint that forbids nulls on the column would reject this write.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIdNull()
            {
                this[this.tableOrderS.IdColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Distinguishes a DBNull batch number from "", since the BatchNumber getter returns
            /// string.Empty for both.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBatchNumberNull()
            {
                return this.IsNull(this.tableOrderS.BatchNumberColumn);
            }
            
            /// <summary>
            /// Makes BatchNumber DBNull. Reading BatchNumber afterwards yields string.Empty, not an
            /// exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBatchNumberNull()
            {
                this[this.tableOrderS.BatchNumberColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for the ReadyBefore getter, which has no fallback date.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReadyBeforeNull()
            {
                return this.IsNull(this.tableOrderS.ReadyBeforeColumn);
            }
            
            /// <summary>
            /// Sets ReadyBefore to DBNull, after which reading ReadyBefore throws until a DateTime
            /// is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReadyBeforeNull()
            {
                this[this.tableOrderS.ReadyBeforeColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Check before reading ReestrPrice to avoid StrongTypingException on rows that carry
            /// no price.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReestrPriceNull()
            {
                return this.IsNull(this.tableOrderS.ReestrPriceColumn);
            }
            
            /// <summary>
            /// Clears ReestrPrice to DBNull through the indexer.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReestrPriceNull()
            {
                this[this.tableOrderS.ReestrPriceColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for ReestrDate, which throws on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReestrDateNull()
            {
                return this.IsNull(this.tableOrderS.ReestrDateColumn);
            }
            
            /// <summary>
            /// Stores DBNull in ReestrDate. IsReestrDateNull returns true until a new date is
            /// written.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReestrDateNull()
            {
                this[this.tableOrderS.ReestrDateColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for the byte-typed NDSTax getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNDSTaxNull()
            {
                return this.IsNull(this.tableOrderS.NDSTaxColumn);
            }
            
            /// <summary>
            /// Clears NDSTax. A null tax and a zero tax stay different states: IsNDSTaxNull is true
            /// only for the first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNDSTaxNull()
            {
                this[this.tableOrderS.NDSTaxColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for OrderQntty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOrderQnttyNull()
            {
                return this.IsNull(this.tableOrderS.OrderQnttyColumn);
            }
            
            /// <summary>
            /// Stores DBNull in OrderQntty, as in the worked case on the property.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOrderQnttyNull()
            {
                this[this.tableOrderS.OrderQnttyColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for OrderSum. Test it before totalling OrderSum over rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOrderSumNull()
            {
                return this.IsNull(this.tableOrderS.OrderSumColumn);
            }
            
            /// <summary>
            /// Clears OrderSum to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOrderSumNull()
            {
                this[this.tableOrderS.OrderSumColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// True only for DBNull. An empty-string Note gives false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNoteNull()
            {
                return this.IsNull(this.tableOrderS.NoteColumn);
            }
            
            /// <summary>
            /// Makes Note DBNull. The Note getter still returns string.Empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNoteNull()
            {
                this[this.tableOrderS.NoteColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for MD, whose getter is wrapped and throws on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMDNull()
            {
                return this.IsNull(this.tableOrderS.MDColumn);
            }
            
            /// <summary>
            /// Clears MD to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMDNull()
            {
                this[this.tableOrderS.MDColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Separates DBNull from an empty MW string, which the getter cannot do.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMWNull()
            {
                return this.IsNull(this.tableOrderS.MWColumn);
            }
            
            /// <summary>
            /// Stores DBNull in MW. MW continues to read as string.Empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMWNull()
            {
                this[this.tableOrderS.MWColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for SupplierIndicator.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSupplierIndicatorNull()
            {
                return this.IsNull(this.tableOrderS.SupplierIndicatorColumn);
            }
            
            /// <summary>
            /// Clears SupplierIndicator to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSupplierIndicatorNull()
            {
                this[this.tableOrderS.SupplierIndicatorColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for SupplierQntty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSupplierQnttyNull()
            {
                return this.IsNull(this.tableOrderS.SupplierQnttyColumn);
            }
            
            /// <summary>
            /// Clears SupplierQntty to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSupplierQnttyNull()
            {
                this[this.tableOrderS.SupplierQnttyColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for SupplierSum.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSupplierSumNull()
            {
                return this.IsNull(this.tableOrderS.SupplierSumColumn);
            }
            
            /// <summary>
            /// Clears SupplierSum to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSupplierSumNull()
            {
                this[this.tableOrderS.SupplierSumColumn] = System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class SuppliersRow : DataRow
        {
            /// <summary>
            /// The owning Suppliers table, cached once per row. This row class exposes only Id and
            /// Name and has no Is...Null or Set...Null helpers.
            /// </summary>
            private SuppliersDataTable tableSuppliers;
    
            /// <summary>
            /// Internal constructor, as for the other rows. The cast throws if the table is not a
            /// SuppliersDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SuppliersRow(DataRowBuilder rb) : 
                    base(rb)
            {
                this.tableSuppliers = ((SuppliersDataTable)(this.Table));
            }
            
            /// <summary>
            /// Unguarded: a DBNull Id throws InvalidCastException from the getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Id
            {
                get
                {
                    return ((int)(this[this.tableSuppliers.IdColumn]));
                }
                set
                {
                    this[this.tableSuppliers.IdColumn] = value;
                }
            }
            
            /// <summary>
            /// Name casts straight to string, so DBNull throws InvalidCastException instead of
            /// yielding an empty string.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name
            {
                get
                {
                    return ((string)(this[this.tableSuppliers.NameColumn]));
                }
                set
                {
                    this[this.tableSuppliers.NameColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class PriceListRow : DataRow
        {
            /// <summary>
            /// The owning PriceList table, cached in the constructor. PriceListRow is partial, and
            /// the getters of all fifteen column properties shown are wrapped in try blocks. Only
            /// the first eleven columns have Is...Null and Set...Null pairs; RetailPack, NDSTax,
            /// Price and Qntty do not.
            /// </summary>
            private PriceListDataTable tablePriceList;
    
            /// <summary>
            /// Internal constructor. The cast throws if the table is not a PriceListDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PriceListRow(DataRowBuilder rb) : 
                    base(rb)
            {
                this.tablePriceList = ((PriceListDataTable)(this.Table));
            }
            
            /// <summary>
            /// Id is wrapped and nullable here, with IsIdNull and SetIdNull below.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Id
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tablePriceList.IdColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Id\' in table \'PriceList\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tablePriceList.IdColumn] = value;
                }
            }
            
            /// <summary>
            /// Parsed unboxes to bool. DBNull does not read as false; it throws
            /// StrongTypingException, so check IsParsedNull when the flag may be unset.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Parsed
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tablePriceList.ParsedColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Parsed\' in table \'PriceList\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tablePriceList.ParsedColumn] = value;
                }
            }
            
            /// <summary>
            /// Mandatory is a wrapped bool with the same three states: true, false, or DBNull,
            /// which throws on read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Mandatory
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tablePriceList.MandatoryColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Mandatory\' in table \'PriceList\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tablePriceList.MandatoryColumn] = value;
                }
            }
            
            /// <summary>
            /// GNVLS is a wrapped bool. IsGNVLSNull is the way to tell an unset value from false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool GNVLS
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tablePriceList.GNVLSColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'GNVLS\' in table \'PriceList\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tablePriceList.GNVLSColumn] = value;
                }
            }
            
            /// <summary>
            /// Unlike the OrderS string columns, FullName has no empty-string fallback. DBNull
            /// throws StrongTypingException, so test IsFullNameNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FullName
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tablePriceList.FullNameColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'FullName\' in table \'PriceList\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tablePriceList.FullNameColumn] = value;
                }
            }
            
            /// <summary>
            /// ManufacturerName throws StrongTypingException on DBNull, like FullName.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ManufacturerName
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tablePriceList.ManufacturerNameColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'ManufacturerName\' in table \'PriceList\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tablePriceList.ManufacturerNameColumn] = value;
                }
            }
            
            /// <summary>
            /// CountryName throws StrongTypingException on DBNull, like FullName.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CountryName
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tablePriceList.CountryNameColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'CountryName\' in table \'PriceList\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tablePriceList.CountryNameColumn] = value;
                }
            }
            
            /// <summary>
            /// This BatchNumber throws on DBNull, whereas OrderSRow.BatchNumber returns
            /// string.Empty. Code that copies batch numbers from a price-list row into an order row
            /// has to handle the null case here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BatchNumber
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tablePriceList.BatchNumberColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'BatchNumber\' in table \'PriceList\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tablePriceList.BatchNumberColumn] = value;
                }
            }
            
            /// <summary>
            /// ReadyBefore is a wrapped DateTime. It throws on DBNull and has IsReadyBeforeNull as
            /// its guard.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ReadyBefore
            {
                get
                {
                    try
                    {
                        return ((global::System.DateTime)(this[this.tablePriceList.ReadyBeforeColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'ReadyBefore\' in table \'PriceList\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tablePriceList.ReadyBeforeColumn] = value;
                }
            }
            
            /// <summary>
            /// ReestrPrice is a wrapped decimal, guarded by IsReestrPriceNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ReestrPrice
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tablePriceList.ReestrPriceColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'ReestrPrice\' in table \'PriceList\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tablePriceList.ReestrPriceColumn] = value;
                }
            }
            
            /// <summary>
            /// ReestrDate is a wrapped DateTime, guarded by IsReestrDateNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ReestrDate
            {
                get
                {
                    try
                    {
                        return ((global::System.DateTime)(this[this.tablePriceList.ReestrDateColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'ReestrDate\' in table \'PriceList\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tablePriceList.ReestrDateColumn] = value;
                }
            }
            
            /// <summary>
            /// RetailPack is wrapped, but this class has no IsRetailPackNull. A caller can catch
            /// StrongTypingException or call DataRow.IsNull on the column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RetailPack
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tablePriceList.RetailPackColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'RetailPack\' in table \'PriceList\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tablePriceList.RetailPackColumn] = value;
                }
            }
            
            /// <summary>
            /// NDSTax unboxes to byte inside the try. Like RetailPack, it has no dedicated null
            /// test in this class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte NDSTax
            {
                get
                {
                    try
                    {
                        return ((byte)(this[this.tablePriceList.NDSTaxColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'NDSTax\' in table \'PriceList\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tablePriceList.NDSTaxColumn] = value;
                }
            }
            
            /// <summary>
            /// Price is wrapped, so DBNull gives StrongTypingException. There is no IsPriceNull
            /// helper here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Price
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tablePriceList.PriceColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Price\' in table \'PriceList\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tablePriceList.PriceColumn] = value;
                }
            }
            
            /// <summary>
            /// Qntty is wrapped, with no IsQnttyNull helper. DBNull is reported only by the thrown
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Qntty
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tablePriceList.QnttyColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column \'Qntty\' in table \'PriceList\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tablePriceList.QnttyColumn] = value;
                }
            }
            
            /// <summary>
            /// Guard for Id. Reading Id while this is true throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIdNull()
            {
                return this.IsNull(this.tablePriceList.IdColumn);
            }
            
            /// <summary>
            /// Clears Id to DBNull through the indexer, subject to the column's constraints.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIdNull()
            {
                this[this.tablePriceList.IdColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when Parsed is unset, which is a distinct state from Parsed being false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParsedNull()
            {
                return this.IsNull(this.tablePriceList.ParsedColumn);
            }
            
            /// <summary>
            /// Returns Parsed to the unset state. Reading Parsed afterwards throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParsedNull()
            {
                this[this.tablePriceList.ParsedColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for Mandatory.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMandatoryNull()
            {
                return this.IsNull(this.tablePriceList.MandatoryColumn);
            }
            
            /// <summary>
            /// Clears Mandatory to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMandatoryNull()
            {
                this[this.tablePriceList.MandatoryColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for GNVLS.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGNVLSNull()
            {
                return this.IsNull(this.tablePriceList.GNVLSColumn);
            }
            
            /// <summary>
            /// Clears GNVLS to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGNVLSNull()
            {
                this[this.tablePriceList.GNVLSColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for FullName, whose getter throws on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFullNameNull()
            {
                return this.IsNull(this.tablePriceList.FullNameColumn);
            }
            
            /// <summary>
            /// Makes FullName DBNull. Reading FullName afterwards throws rather than returning "".
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFullNameNull()
            {
                this[this.tablePriceList.FullNameColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for ManufacturerName.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsManufacturerNameNull()
            {
                return this.IsNull(this.tablePriceList.ManufacturerNameColumn);
            }
            
            /// <summary>
            /// Clears ManufacturerName to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetManufacturerNameNull()
            {
                this[this.tablePriceList.ManufacturerNameColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for CountryName.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCountryNameNull()
            {
                return this.IsNull(this.tablePriceList.CountryNameColumn);
            }
            
            /// <summary>
            /// Clears CountryName to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCountryNameNull()
            {
                this[this.tablePriceList.CountryNameColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for BatchNumber. This table's getter throws on DBNull, so the check matters
            /// more here than in OrderSRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBatchNumberNull()
            {
                return this.IsNull(this.tablePriceList.BatchNumberColumn);
            }
            
            /// <summary>
            /// Makes BatchNumber DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBatchNumberNull()
            {
                this[this.tablePriceList.BatchNumberColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for ReadyBefore.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReadyBeforeNull()
            {
                return this.IsNull(this.tablePriceList.ReadyBeforeColumn);
            }
            
            /// <summary>
            /// Clears ReadyBefore to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReadyBeforeNull()
            {
                this[this.tablePriceList.ReadyBeforeColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for ReestrPrice.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReestrPriceNull()
            {
                return this.IsNull(this.tablePriceList.ReestrPriceColumn);
            }
            
            /// <summary>
            /// Clears ReestrPrice to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReestrPriceNull()
            {
                this[this.tablePriceList.ReestrPriceColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for ReestrDate.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReestrDateNull()
            {
                return this.IsNull(this.tablePriceList.ReestrDateColumn);
            }
            
            /// <summary>
            /// Clears ReestrDate to DBNull. IsReestrDateNull then returns true until a DateTime is
            /// assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReestrDateNull()
            {
                this[this.tablePriceList.ReestrDateColumn] = System.Convert.DBNull;
            }
        }
    }
}
#pragma warning restore 1591
