/*
 * Typed row classes for the waybillsData DataSet wrap DataRow with one property per column, and
 * each property reads and writes the row's cell through the DataColumn object held by the owning
 * typed table. Row classes keep that table in a field, cast once in the internal constructor, so
 * no column accessor needs a lookup by name. Nullable columns come with a pair of methods: IsXNull
 * tests for DBNull and SetXNull stores it. Callers are expected to test before reading a
 * value-typed property, because reading DBNull throws. Parent properties and GetRequisitionsRows
 * reach related rows through DataRelations that are looked up by name on the row's table every
 * time they are called.
 */
namespace GarlaTo.DataSets {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("waybillsData")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class waybillsData : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class PriceListRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Reports whether this price-list row's RetailPack cell holds DBNull. DataRow.IsNull
            /// checks the row's default version, so a value written during an edit already counts.
            /// Test this before reading RetailPack as a typed value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRetailPackNull() {
                return this.IsNull(this.tablePriceList.RetailPackColumn);
            }
            
            /// <summary>
            /// Convert.DBNull is DBNull.Value. Writing it through the indexer goes through the same
            /// path as any other write: the table raises its column-changing and column-changed
            /// events, and an unchanged row moves to RowState Modified.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRetailPackNull() {
                this[this.tablePriceList.RetailPackColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The NDSTax pair below follows the same pattern as RetailPack. The test is a plain
            /// DBNull check on the current cell and reads nothing else.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNDSTaxNull() {
                return this.IsNull(this.tablePriceList.NDSTaxColumn);
            }
            
            /// <summary>
            /// Clears NDSTax to DBNull. Any typed read of NDSTax after this call has to go through
            /// IsNDSTaxNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNDSTaxNull() {
                this[this.tablePriceList.NDSTaxColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Price has its own null test, separate from Qntty, so a row can carry a Qntty with no
            /// Price or a Price with no Qntty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPriceNull() {
                return this.IsNull(this.tablePriceList.PriceColumn);
            }
            
            /// <summary>
            /// Stores DBNull in Price. The cell stays DBNull until another value is written.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPriceNull() {
                this[this.tablePriceList.PriceColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Reports whether the Qntty cell holds DBNull. The check looks only at this row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQnttyNull() {
                return this.IsNull(this.tablePriceList.QnttyColumn);
            }
            
            /// <summary>
            /// Clears Qntty to DBNull. The call changes no other column of the row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQnttyNull() {
                this[this.tablePriceList.QnttyColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class RequisitionsRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed table that owns this row. It is assigned only in the constructor and lets
            /// every accessor reach columns such as ParentIdColumn or DocSumColumn directly.
            /// </summary>
            private RequisitionsDataTable tableRequisitions;
            
            /// <summary>
            /// Internal, so code outside this assembly cannot build rows directly. The
            /// DataRowBuilder is supplied when a DataTable creates a row. The cast of this.Table to
            /// RequisitionsDataTable throws InvalidCastException if the row was built for any other
            /// table type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal RequisitionsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableRequisitions = ((RequisitionsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentId {
                // Unboxing DBNull to int throws InvalidCastException, and the getter rethrows it
                // as StrongTypingException naming the column. For example, after SetParentIdNull()
                // this getter throws, while IsParentIdNull() returns true.
                get {
                    try {
                        return ((int)(this[this.tableRequisitions.ParentIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ParentId\' in table \'Requisitions\' is DBNull.", e);
                    }
                }
                // An int can never carry null, so this setter always stores a real value. Putting
                // DBNull back into ParentId goes only through SetParentIdNull.
                set {
                    this[this.tableRequisitions.ParentIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Id {
                // Id has no try/catch, unlike the nullable columns of this row. If the cell ever
                // holds DBNull, the caller gets a bare InvalidCastException rather than
                // StrongTypingException.
                get {
                    return ((int)(this[this.tableRequisitions.IdColumn]));
                }
                set {
                    this[this.tableRequisitions.IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DocNumber {
                // DBNull comes back as string.Empty instead of an exception, so this property
                // cannot tell a missing number from an empty one. For example, after
                // SetDocNumberNull(), DocNumber yields "" and IsDocNumberNull() yields true.
                get {
                    if (this.IsDocNumberNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableRequisitions.DocNumberColumn]));
                    }
                }
                // Writing string.Empty stores an empty string, not DBNull. Reading it back gives
                // the same "", but IsDocNumberNull() then returns false.
                set {
                    this[this.tableRequisitions.DocNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DocDate {
                // DateTime is a value type, so there is no empty fallback as for the string
                // columns. A DBNull date throws StrongTypingException, so check IsDocDateNull
                // first.
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableRequisitions.DocDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DocDate\' in table \'Requisitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRequisitions.DocDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ShiftDepartmentId {
                // Reads ShiftDepartmentId with the same DBNull guard as ParentId. This row keeps
                // the id and ShiftDepartmentName as two independent cells, and nothing here keeps
                // them in step.
                get {
                    try {
                        return ((int)(this[this.tableRequisitions.ShiftDepartmentIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ShiftDepartmentId\' in table \'Requisitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRequisitions.ShiftDepartmentIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ShiftDepartmentName {
                // Falls back to string.Empty for DBNull, as DocNumber does. Use
                // IsShiftDepartmentNameNull to detect a missing name.
                get {
                    if (this.IsShiftDepartmentNameNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableRequisitions.ShiftDepartmentNameColumn]));
                    }
                }
                set {
                    this[this.tableRequisitions.ShiftDepartmentNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ContragentId {
                // A DBNull ContragentId throws StrongTypingException. Writing a new id here leaves
                // ContragentName unchanged.
                get {
                    try {
                        return ((int)(this[this.tableRequisitions.ContragentIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ContragentId\' in table \'Requisitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRequisitions.ContragentIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ContragentName {
                // Returns string.Empty when the name cell is DBNull. It is read straight from this
                // row, not fetched from a Contragents row.
                get {
                    if (this.IsContragentNameNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableRequisitions.ContragentNameColumn]));
                    }
                }
                set {
                    this[this.tableRequisitions.ContragentNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Lines {
                // Lines and DocSum are stored values, read as they are. Nothing in this class
                // recomputes them from other rows. DBNull throws StrongTypingException.
                get {
                    try {
                        return ((int)(this[this.tableRequisitions.LinesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Lines\' in table \'Requisitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRequisitions.LinesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DocSum {
                // Unboxing to decimal needs the stored object to be exactly a boxed decimal. The
                // column's type conversion on write keeps that true, and a DBNull cell throws
                // StrongTypingException.
                get {
                    try {
                        return ((decimal)(this[this.tableRequisitions.DocSumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DocSum\' in table \'Requisitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRequisitions.DocSumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Note {
                // Note returns string.Empty for DBNull, like the other optional text columns of
                // this row.
                get {
                    if (this.IsNoteNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableRequisitions.NoteColumn]));
                    }
                }
                set {
                    this[this.tableRequisitions.NoteColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime MD {
                // Reads MD as DateTime with the same DBNull guard as DocDate. Check IsMDNull
                // before reading.
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableRequisitions.MDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MD\' in table \'Requisitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRequisitions.MDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MW {
                // Unlike DocNumber, Note and the name columns, this string getter has no
                // string.Empty fallback. Casting DBNull to string throws InvalidCastException,
                // which is rethrown as StrongTypingException.
                get {
                    try {
                        return ((string)(this[this.tableRequisitions.MWColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MW\' in table \'Requisitions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRequisitions.MWColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RequisitionsRow RequisitionsRowParent {
                // Follows the self-referencing relation Requisitions_Requisitions to a row of this
                // same table. GetParentRow returns null when no row matches this row's key values.
                // The relation name string must match the name defined on the table exactly.
                get {
                    return ((RequisitionsRow)(this.GetParentRow(this.Table.ParentRelations["Requisitions_Requisitions"])));
                }
                // SetParentRow copies the given row's key values into this row's child columns of
                // the relation. Passing null sets those columns to DBNull. A row from a different
                // table makes the call throw.
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Requisitions_Requisitions"]);
                }
            }
            
            /// <summary>
            /// True when ParentId holds DBNull. Test this before reading ParentId, which would
            /// otherwise throw StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentIdNull() {
                return this.IsNull(this.tableRequisitions.ParentIdColumn);
            }
            
            /// <summary>
            /// Stores DBNull in ParentId. Because ParentId is an int, this is the only way to clear
            /// it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentIdNull() {
                this[this.tableRequisitions.ParentIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Use this to tell a real empty DocNumber from DBNull, since the DocNumber property
            /// returns "" for both.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDocNumberNull() {
                return this.IsNull(this.tableRequisitions.DocNumberColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDocNumberNull() {
                this[this.tableRequisitions.DocNumberColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards DocDate, whose getter throws on DBNull instead of returning a default date.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDocDateNull() {
                return this.IsNull(this.tableRequisitions.DocDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDocDateNull() {
                this[this.tableRequisitions.DocDateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards ShiftDepartmentId. The check is independent of ShiftDepartmentName.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsShiftDepartmentIdNull() {
                return this.IsNull(this.tableRequisitions.ShiftDepartmentIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetShiftDepartmentIdNull() {
                this[this.tableRequisitions.ShiftDepartmentIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The ShiftDepartmentName getter never throws, so this is the only way to see that the
            /// cell is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsShiftDepartmentNameNull() {
                return this.IsNull(this.tableRequisitions.ShiftDepartmentNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetShiftDepartmentNameNull() {
                this[this.tableRequisitions.ShiftDepartmentNameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards ContragentId before a typed read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsContragentIdNull() {
                return this.IsNull(this.tableRequisitions.ContragentIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetContragentIdNull() {
                this[this.tableRequisitions.ContragentIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Distinguishes DBNull from a stored empty string in ContragentName.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsContragentNameNull() {
                return this.IsNull(this.tableRequisitions.ContragentNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetContragentNameNull() {
                this[this.tableRequisitions.ContragentNameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards Lines. A DBNull count is not read as zero here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLinesNull() {
                return this.IsNull(this.tableRequisitions.LinesColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLinesNull() {
                this[this.tableRequisitions.LinesColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards DocSum. Callers that total several rows must skip or handle rows where this
            /// returns true, because reading DocSum throws for them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDocSumNull() {
                return this.IsNull(this.tableRequisitions.DocSumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDocSumNull() {
                this[this.tableRequisitions.DocSumColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Detects a DBNull Note, which the Note property hides behind string.Empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNoteNull() {
                return this.IsNull(this.tableRequisitions.NoteColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNoteNull() {
                this[this.tableRequisitions.NoteColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards MD, whose getter throws StrongTypingException on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMDNull() {
                return this.IsNull(this.tableRequisitions.MDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMDNull() {
                this[this.tableRequisitions.MDColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards MW. This is the only string column in this row whose getter throws rather
            /// than returning "".
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMWNull() {
                return this.IsNull(this.tableRequisitions.MWColumn);
            }
            
            /// <summary>
            /// Stores DBNull in MW. Reading the MW property afterwards throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMWNull() {
                this[this.tableRequisitions.MWColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Looks up the Requisitions_Requisitions relation by name. If the table has no such
            /// relation, the lookup yields null and an empty array is returned without calling
            /// GetChildRows. When the relation exists, a row with no children also yields an empty
            /// array of length 0, so this method never returns null. The cast succeeds only when
            /// the returned array's runtime type is RequisitionsRow[].
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RequisitionsRow[] GetRequisitionsRows() {
                if ((this.Table.ChildRelations["Requisitions_Requisitions"] == null)) {
                    return new RequisitionsRow[0];
                }
                else {
                    return ((RequisitionsRow[])(this.GetChildRows(this.Table.ChildRelations["Requisitions_Requisitions"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DepartmentsRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed Departments table that owns this row. It is set once in the constructor.
            /// </summary>
            private DepartmentsDataTable tableDepartments;
            
            /// <summary>
            /// Internal constructor. The cast assumes the row was built for a DepartmentsDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DepartmentsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDepartments = ((DepartmentsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Id {
                // Neither Id nor Name here has a null test or StrongTypingException wrapper. A
                // DBNull cell surfaces as a bare InvalidCastException.
                get {
                    return ((int)(this[this.tableDepartments.IdColumn]));
                }
                set {
                    this[this.tableDepartments.IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                // The cast to string throws InvalidCastException for DBNull, because DBNull is not
                // a string. There is no empty-string fallback.
                get {
                    return ((string)(this[this.tableDepartments.NameColumn]));
                }
                set {
                    this[this.tableDepartments.NameColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class OrderRRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed OrderR table that owns this row. It is set once in the constructor.
            /// </summary>
            private OrderRDataTable tableOrderR;
            
            /// <summary>
            /// Internal constructor. The cast assumes the row was built for an OrderRDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OrderRRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOrderR = ((OrderRDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int GoodsId {
                // GoodsId, DepartmentId and RestQntty are read without a DBNull guard. Only
                // DepartmentQntty in this row gets the StrongTypingException wrapper and a null
                // test.
                get {
                    return ((int)(this[this.tableOrderR.GoodsIdColumn]));
                }
                set {
                    this[this.tableOrderR.GoodsIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DepartmentId {
                get {
                    return ((int)(this[this.tableOrderR.DepartmentIdColumn]));
                }
                set {
                    this[this.tableOrderR.DepartmentIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RestQntty {
                // Read as a plain unboxed int. Nothing here relates it to DepartmentQntty. The two
                // are stored independently.
                get {
                    return ((int)(this[this.tableOrderR.RestQnttyColumn]));
                }
                set {
                    this[this.tableOrderR.RestQnttyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DepartmentQntty {
                // The one nullable column of this row. Check IsDepartmentQnttyNull first, because
                // DBNull throws StrongTypingException naming OrderR.
                get {
                    try {
                        return ((int)(this[this.tableOrderR.DepartmentQnttyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DepartmentQntty\' in table \'OrderR\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderR.DepartmentQnttyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderMRow OrderMRow {
                // Finds the related OrderMRow through the OrderM_OrderR relation, looked up by
                // name on each access. The getter returns null when no OrderM row matches this
                // row's key values.
                get {
                    return ((OrderMRow)(this.GetParentRow(this.Table.ParentRelations["OrderM_OrderR"])));
                }
                // Setting the property copies the OrderM row's key values into this row's child
                // columns. Null sets them to DBNull.
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["OrderM_OrderR"]);
                }
            }
            
            /// <summary>
            /// True when DepartmentQntty holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDepartmentQnttyNull() {
                return this.IsNull(this.tableOrderR.DepartmentQnttyColumn);
            }
            
            /// <summary>
            /// Clears DepartmentQntty to DBNull. The other three int columns are unchanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDepartmentQnttyNull() {
                this[this.tableOrderR.DepartmentQnttyColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ManageDocLinesRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed ManageDocLines table that owns this row. It is set once in the constructor.
            /// </summary>
            private ManageDocLinesDataTable tableManageDocLines;
            
            /// <summary>
            /// Internal constructor. The cast assumes the row was built for a
            /// ManageDocLinesDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ManageDocLinesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableManageDocLines = ((ManageDocLinesDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Id {
                // Id, DocId, GoodsId, ContragentId, MD, MW and ShortName are read without a DBNull
                // guard. A DBNull cell in any of them throws a bare InvalidCastException.
                get {
                    return ((int)(this[this.tableManageDocLines.IdColumn]));
                }
                set {
                    this[this.tableManageDocLines.IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DocId {
                get {
                    return ((int)(this[this.tableManageDocLines.DocIdColumn]));
                }
                set {
                    this[this.tableManageDocLines.DocIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int GoodsVsContragentsId {
                // Nullable int with the StrongTypingException wrapper. Check
                // IsGoodsVsContragentsIdNull before reading.
                get {
                    try {
                        return ((int)(this[this.tableManageDocLines.GoodsVsContragentsIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GoodsVsContragentsId\' in table \'ManageDocLines\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableManageDocLines.GoodsVsContragentsIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int GoodsId {
                get {
                    return ((int)(this[this.tableManageDocLines.GoodsIdColumn]));
                }
                set {
                    this[this.tableManageDocLines.GoodsIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Qntty {
                // Qntty and QnttySum are separate cells. Setting one leaves the other as it was,
                // since neither setter touches the other column.
                get {
                    try {
                        return ((int)(this[this.tableManageDocLines.QnttyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Qntty\' in table \'ManageDocLines\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableManageDocLines.QnttyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal QnttySum {
                // Unboxes to decimal. DBNull throws StrongTypingException, so test IsQnttySumNull
                // before adding line sums together.
                get {
                    try {
                        return ((decimal)(this[this.tableManageDocLines.QnttySumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'QnttySum\' in table \'ManageDocLines\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableManageDocLines.QnttySumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Note {
                // Returns string.Empty for a DBNull note, the same as the Note on RequisitionsRow.
                get {
                    if (this.IsNoteNull()) {
                        return string.Empty;
                    }
                    else {
                        return ((string)(this[this.tableManageDocLines.NoteColumn]));
                    }
                }
                set {
                    this[this.tableManageDocLines.NoteColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime MD {
                // Unlike RequisitionsRow.MD, this getter has no try/catch, so DBNull surfaces as
                // InvalidCastException.
                get {
                    return ((global::System.DateTime)(this[this.tableManageDocLines.MDColumn]));
                }
                set {
                    this[this.tableManageDocLines.MDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MW {
                get {
                    return ((string)(this[this.tableManageDocLines.MWColumn]));
                }
                set {
                    this[this.tableManageDocLines.MWColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ShortName {
                // Cast straight to string. A DBNull ShortName throws InvalidCastException instead
                // of returning "".
                get {
                    return ((string)(this[this.tableManageDocLines.ShortNameColumn]));
                }
                set {
                    this[this.tableManageDocLines.ShortNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FullName {
                // Nullable text column wrapped in StrongTypingException. It does not fall back to
                // "", so test IsFullNameNull first.
                get {
                    try {
                        return ((string)(this[this.tableManageDocLines.FullNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FullName\' in table \'ManageDocLines\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableManageDocLines.FullNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ContragentId {
                // Plain unboxed int. It is stored on the line independently of any contragent row.
                get {
                    return ((int)(this[this.tableManageDocLines.ContragentIdColumn]));
                }
                set {
                    this[this.tableManageDocLines.ContragentIdColumn] = value;
                }
            }
            
            /// <summary>
            /// True when GoodsVsContragentsId holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGoodsVsContragentsIdNull() {
                return this.IsNull(this.tableManageDocLines.GoodsVsContragentsIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGoodsVsContragentsIdNull() {
                this[this.tableManageDocLines.GoodsVsContragentsIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards Qntty before a typed read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQnttyNull() {
                return this.IsNull(this.tableManageDocLines.QnttyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQnttyNull() {
                this[this.tableManageDocLines.QnttyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards QnttySum before a typed read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQnttySumNull() {
                return this.IsNull(this.tableManageDocLines.QnttySumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQnttySumNull() {
                this[this.tableManageDocLines.QnttySumColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tells a DBNull Note apart from a stored empty string.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNoteNull() {
                return this.IsNull(this.tableManageDocLines.NoteColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNoteNull() {
                this[this.tableManageDocLines.NoteColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards FullName, whose getter throws on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFullNameNull() {
                return this.IsNull(this.tableManageDocLines.FullNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFullNameNull() {
                this[this.tableManageDocLines.FullNameColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ContragentsRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed Contragents table that owns this row. It is set once in the constructor.
            /// </summary>
            private ContragentsDataTable tableContragents;
            
            /// <summary>
            /// Internal constructor. The cast assumes the row was built for a ContragentsDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ContragentsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableContragents = ((ContragentsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Id {
                // Id and Name have no DBNull guard, but ShortName does. A DBNull Name throws
                // InvalidCastException.
                get {
                    return ((int)(this[this.tableContragents.IdColumn]));
                }
                set {
                    this[this.tableContragents.IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    return ((string)(this[this.tableContragents.NameColumn]));
                }
                set {
                    this[this.tableContragents.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ShortName {
                // Nullable string with no empty fallback. DBNull makes this getter throw
                // StrongTypingException, so use IsShortNameNull.
                get {
                    try {
                        return ((string)(this[this.tableContragents.ShortNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ShortName\' in table \'Contragents\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableContragents.ShortNameColumn] = value;
                }
            }
            
            /// <summary>
            /// True when ShortName holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsShortNameNull() {
                return this.IsNull(this.tableContragents.ShortNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetShortNameNull() {
                this[this.tableContragents.ShortNameColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class Departments2008Row : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed Departments2008 table that owns this row. It is set once in the constructor.
            /// </summary>
            private Departments2008DataTable tableDepartments2008;
            
            /// <summary>
            /// Internal constructor. The cast assumes the row was built for a
            /// Departments2008DataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Departments2008Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDepartments2008 = ((Departments2008DataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Id {
                // Unlike DepartmentsRow, both Id and Name here are nullable and wrapped in
                // StrongTypingException. Check IsIdNull and IsNameNull before reading.
                get {
                    try {
                        return ((int)(this[this.tableDepartments2008.IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Id\' in table \'Departments2008\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDepartments2008.IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                // DBNull is rethrown as StrongTypingException naming the Departments2008 table,
                // rather than returned as "".
                get {
                    try {
                        return ((string)(this[this.tableDepartments2008.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Departments2008\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDepartments2008.NameColumn] = value;
                }
            }
            
            /// <summary>
            /// True when Id holds DBNull. This row allows that even for its Id column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIdNull() {
                return this.IsNull(this.tableDepartments2008.IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIdNull() {
                this[this.tableDepartments2008.IdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when Name holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableDepartments2008.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableDepartments2008.NameColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class OrderDetailRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed OrderDetail table that owns this row. It is set once in the constructor.
            /// </summary>
            private OrderDetailDataTable tableOrderDetail;
            
            /// <summary>
            /// Internal constructor. The cast assumes the row was built for an
            /// OrderDetailDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OrderDetailRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOrderDetail = ((OrderDetailDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DepartmentId {
                // DepartmentId and GoodsId are read without a DBNull guard. Every other column of
                // this row throws StrongTypingException on DBNull, and this row has no IsXNull
                // methods to test first.
                get {
                    return ((int)(this[this.tableOrderDetail.DepartmentIdColumn]));
                }
                set {
                    this[this.tableOrderDetail.DepartmentIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int GoodsId {
                get {
                    return ((int)(this[this.tableOrderDetail.GoodsIdColumn]));
                }
                set {
                    this[this.tableOrderDetail.GoodsIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TtlSaleQntty {
                // Each stored value is read as it is. This class derives none of the Ttl, Avg or
                // Usl values from the others.
                get {
                    try {
                        return ((int)(this[this.tableOrderDetail.TtlSaleQnttyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TtlSaleQntty\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.TtlSaleQnttyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal TtlSaleSum {
                // Unboxes to decimal. The stored object must be a boxed decimal, and DBNull throws
                // StrongTypingException.
                get {
                    try {
                        return ((decimal)(this[this.tableOrderDetail.TtlSaleSumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TtlSaleSum\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.TtlSaleSumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TtlSaleDayCount {
                get {
                    try {
                        return ((int)(this[this.tableOrderDetail.TtlSaleDayCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TtlSaleDayCount\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.TtlSaleDayCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TtlFullDays {
                // Plain int read with the DBNull guard. It is stored independently of
                // TtlSaleDayCount.
                get {
                    try {
                        return ((int)(this[this.tableOrderDetail.TtlFullDaysColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TtlFullDays\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.TtlFullDaysColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal AvgSalePrice {
                // Stored decimal. It is not computed from TtlSaleSum and TtlSaleQntty by this
                // getter.
                get {
                    try {
                        return ((decimal)(this[this.tableOrderDetail.AvgSalePriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AvgSalePrice\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.AvgSalePriceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float UslSaleDayUhod {
                // Unboxes to float, so the cell must hold exactly a boxed System.Single. A boxed
                // double or decimal would fail the same InvalidCastException path and be reported
                // as DBNull.
                get {
                    try {
                        return ((float)(this[this.tableOrderDetail.UslSaleDayUhodColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UslSaleDayUhod\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.UslSaleDayUhodColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float UslSaleDisp {
                // Same float unboxing as UslSaleDayUhod. Any mismatch of the stored type ends in
                // StrongTypingException, whose message says DBNull.
                get {
                    try {
                        return ((float)(this[this.tableOrderDetail.UslSaleDispColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UslSaleDisp\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.UslSaleDispColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float UslAvgSalePrice {
                // Float, unlike the decimal AvgSalePrice. Comparing or combining the two needs an
                // explicit conversion in the caller.
                get {
                    try {
                        return ((float)(this[this.tableOrderDetail.UslAvgSalePriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UslAvgSalePrice\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.UslAvgSalePriceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int UslSaleQntty {
                // Int column read with the StrongTypingException wrapper. A DBNull cell throws
                // here rather than reading as zero.
                get {
                    try {
                        return ((int)(this[this.tableOrderDetail.UslSaleQnttyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UslSaleQntty\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.UslSaleQnttyColumn] = value;
                }
            }
        }
    }
}
