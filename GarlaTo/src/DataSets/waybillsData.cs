/*
 * Holds the in-memory data for ordering goods against one requisition. Its tables cover goods
 * (OrderM), supplier offers (OrderS), stock per department (OrderR), order documents (Orders) and
 * their lines (OrderLines), linked by constraints, relations and computed columns. The constructor
 * builds the tables, constraints and relations in InitClass, then sets the computed columns in
 * InitExpressions, which read across those relations. After InitOrder binds a requisition and its
 * adapters, each change to an offer's quantity or note adds, updates or deletes a line in that
 * supplier's order document, and makes the document when it is needed. SaveOrder then writes the
 * requisition, the documents and the lines through adapters based on RowsTableAdapter. Each of
 * those writes one row per statement and raises a concurrency error when a row's Id and original
 * MD no longer select it.
 */
namespace GarlaTo.DataSets {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class waybillsData : global::System.Data.DataSet {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // DataSetName is the name of the root element when this DataSet is written or read as
            // XML.
            this.DataSetName = "waybillsData";
            this.Prefix = "";
            // GetTypedDataSetSchema copies this namespace into its wildcard element and uses it to
            // look up schemas already held, so a change here also changes which held schemas are
            // compared.
            this.Namespace = "http://tempuri.org/waybillsData.xsd";
            // All three foreign keys are checked on every change, so a child row whose key has no
            // parent row makes the add or load throw.
            this.EnforceConstraints = true;
            // The serialized form carries the full schema along with the data.
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // Every table is added before any constraint or relation is built, because both need
            // columns from tables already in this DataSet.
            this.tableOrderM = new OrderMDataTable(false);
            // Each table is found again by its TableName in InitVars, so every table here needs a
            // distinct name; a second table with the same name in the same namespace cannot be
            // added.
            base.Tables.Add(this.tableOrderM);
            this.tableOrders = new OrdersDataTable();
            base.Tables.Add(this.tableOrders);
            this.tableOrderLines = new OrderLinesDataTable();
            base.Tables.Add(this.tableOrderLines);
            this.tableOrderS = new OrderSDataTable(false);
            base.Tables.Add(this.tableOrderS);
            this.tableSuppliers = new SuppliersDataTable();
            base.Tables.Add(this.tableSuppliers);
            this.tablePriceList = new PriceListDataTable();
            base.Tables.Add(this.tablePriceList);
            this.tableRequisitions = new RequisitionsDataTable();
            base.Tables.Add(this.tableRequisitions);
            this.tableDepartments = new DepartmentsDataTable();
            base.Tables.Add(this.tableDepartments);
            this.tableOrderR = new OrderRDataTable(false);
            base.Tables.Add(this.tableOrderR);
            this.tableManageDocLines = new ManageDocLinesDataTable();
            base.Tables.Add(this.tableManageDocLines);
            this.tableContragents = new ContragentsDataTable();
            base.Tables.Add(this.tableContragents);
            this.tableDepartments2008 = new Departments2008DataTable();
            base.Tables.Add(this.tableDepartments2008);
            this.tableOrderDetail = new OrderDetailDataTable(false);
            base.Tables.Add(this.tableOrderDetail);
            this.tableSupplierAllocation = new SupplierAllocationDataTable();
            base.Tables.Add(this.tableSupplierAllocation);
            // One variable serves all three foreign keys. Each rule is set on the constraint
            // object after it has been added to its child table, and that same object is the one
            // that is enforced.
            global::System.Data.ForeignKeyConstraint fkc;
            // Deleting an Orders row deletes its OrderLines, and changing Orders.Id rewrites their
            // DocId.
            fkc = new global::System.Data.ForeignKeyConstraint("Orders_OrderLines", new global::System.Data.DataColumn[] {
                        this.tableOrders.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableOrderLines.DocIdColumn});
            // The parent column Orders.Id is the primary key of Orders, so each DocId value in
            // OrderLines points at no more than one order document.
            this.tableOrderLines.Constraints.Add(fkc);
            // With AcceptRejectRule None, AcceptChanges or RejectChanges on an Orders row does not
            // carry over to its lines; each line keeps its own row state.
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Deleting an OrderM row cascades to its OrderS rows, but UpdateRule None leaves
            // children alone when OrderM.Id changes. With constraints enforced, rekeying an OrderM
            // row that still has OrderS rows therefore fails instead of moving them.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_OrderM_OrderS", new global::System.Data.DataColumn[] {
                        this.tableOrderM.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableOrderS.GoodsIdColumn});
            // When an offer row is added, its non-null GoodsId must already be an Id in OrderM. A
            // null GoodsId is not checked against the parent table.
            this.tableOrderS.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            // Same rules as the OrderS constraint: a delete cascades to OrderR rows, while
            // changing OrderM.Id with OrderR children present fails.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_OrderM_OrderR", new global::System.Data.DataColumn[] {
                        this.tableOrderM.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableOrderR.GoodsIdColumn});
            // The same check applies to stock rows: each non-null OrderR.GoodsId must already be
            // an OrderM Id when the row is added.
            this.tableOrderR.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            // The relation is created with createConstraints false, so it serves navigation and
            // the Child() expressions. Key checks come from the constraint added above under the
            // same name.
            this.relationOrders_OrderLines = new global::System.Data.DataRelation("Orders_OrderLines", new global::System.Data.DataColumn[] {
                        this.tableOrders.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableOrderLines.DocIdColumn}, false);
            // Relations are found by their name string in InitVars, in the Child() expressions of
            // InitExpressions, and in GetOrderSRows and GetOrderLinesRows. A rename here has to be
            // repeated in each of those places.
            this.Relations.Add(this.relationOrders_OrderLines);
            this.relationOrderM_OrderS = new global::System.Data.DataRelation("OrderM_OrderS", new global::System.Data.DataColumn[] {
                        this.tableOrderM.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableOrderS.GoodsIdColumn}, false);
            this.Relations.Add(this.relationOrderM_OrderS);
            this.relationOrderM_OrderR = new global::System.Data.DataRelation("OrderM_OrderR", new global::System.Data.DataColumn[] {
                        this.tableOrderM.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableOrderR.GoodsIdColumn}, false);
            this.Relations.Add(this.relationOrderM_OrderR);
            // Links ParentId to Id inside Requisitions to form a tree. No constraint backs it, so
            // a ParentId with no matching Id is accepted and that row simply has no parent row.
            this.relationRequisitions_Requisitions = new global::System.Data.DataRelation("Requisitions_Requisitions", new global::System.Data.DataColumn[] {
                        this.tableRequisitions.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableRequisitions.ParentIdColumn}, false);
            // Because no constraint backs this relation, its parent column does not have to be
            // unique for the relation itself. The primary key that RequisitionsDataTable sets on
            // Id is what keeps requisition Ids unique.
            this.Relations.Add(this.relationRequisitions_Requisitions);
        }
        
        /// <summary>
        /// Returning false keeps each table property out of property-by-property serialization; the
        /// tables travel inside the DataSet itself. The methods below do the same for every other
        /// table.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeOrderM() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeOrders() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeOrderLines() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeOrderS() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeSuppliers() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializePriceList() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeRequisitions() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDepartments() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeOrderR() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeManageDocLines() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeContragents() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeDepartments2008() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeOrderDetail() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeSupplierAllocation() {
            return false;
        }
        
        /// <summary>
        /// Removing a table from the collection would leave a field pointing at a detached table.
        /// InitVars re-reads the fields from what remains. Other collection changes are ignored.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                // The handler is attached to Relations as well. Removing a relation therefore also
                // re-reads every table and relation field, and the removed relation's field
                // becomes null.
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Returns a schema type that accepts any element in this DataSet's namespace. It also
        /// makes sure the DataSet's own schema is present in xs once, by comparing the written
        /// bytes of each schema already held under that target namespace.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            // A complete DataSet is built here, running the full constructor with every table,
            // relation and expression, only to read its namespace and its schema.
            waybillsData ds = new waybillsData();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            // GetSchemaSerializable builds the XML schema from the tables, constraints and
            // relations that the constructor just created. That schema is both the value compared
            // below and the one added to xs.
            global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
            if (xs.Contains(dsSchema.TargetNamespace)) {
                global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                try {
                    global::System.Xml.Schema.XmlSchema schema = null;
                    // This DataSet's schema is written into s1 once, before the loop. Each
                    // candidate held in xs is written into s2 inside the loop and compared against
                    // those same bytes.
                    dsSchema.Write(s1);
                    for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                        schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                        // SetLength(0) empties s2 and moves its position back to 0, so no bytes
                        // from the previous candidate are left over.
                        s2.SetLength(0);
                        schema.Write(s2);
                        // Equal length is checked first, since schemas of different size cannot
                        // match and the byte loop can then be skipped.
                        if ((s1.Length == s2.Length)) {
                            // Writing left both streams positioned at their ends, so both are
                            // moved back to the start before the bytes are compared.
                            s1.Position = 0;
                            s2.Position = 0;
                            // The loop has no body; it advances both streams and stops at the end
                            // of s1 or at the first unequal byte.
                            for (; ((s1.Position != s1.Length) 
                                        && (s1.ReadByte() == s2.ReadByte())); ) {
                            }
                            // When the comparison has run to the end, a matching schema is already
                            // in xs, and the type is returned without adding a duplicate.
                            if ((s1.Position == s1.Length)) {
                                // Example: for two 5-byte schemas that differ at the third byte,
                                // the loop reads that byte and stops with s1.Position at 3; 3 is
                                // not 5, so the next held schema is tried. If all five bytes are
                                // equal, Position ends at 5 and this return is taken.
                                return type;
                            }
                        }
                    }
                }
                finally {
                    // The finally block closes both streams on every path, including the early
                    // return taken when a matching schema is found.
                    if ((s1 != null)) {
                        s1.Close();
                    }
                    if ((s2 != null)) {
                        s2.Close();
                    }
                }
            }
            // Reached when xs holds nothing under this namespace or no held schema matched.
            xs.Add(dsSchema);
            // The same wildcard type is returned whether the schema was just added or was already
            // present.
            return type;
        }
        
        /// <summary>
        /// The strings below name relations, not constraints: OrderM_OrderR and OrderM_OrderS,
        /// without the FK_ prefix. Those relations must already be in Relations when this runs, and
        /// renaming one in InitClass without changing these strings makes the assignment throw.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitExpressions() {
            // RestQntty sums DepartmentQntty over the OrderR rows linked by OrderM_OrderR. That
            // column carries RestQntty only for DepartmentId 0, so only those rows count. Example:
            // OrderR rows (DepartmentId 0, RestQntty 12) and (DepartmentId 5, RestQntty 4) give
            // RestQntty 12.
            this.OrderM.RestQnttyColumn.Expression = "Sum(Child(OrderM_OrderR).DepartmentQntty)";
            // OrderQntty and OrderSum total only the OrderS rows whose SupplierIndicator is above
            // zero. Example: OrderS rows (indicator 1, OrderQntty 10, OrderSum 250) and (indicator
            // 0, OrderQntty 5, OrderSum 125) give OrderQntty 10 and OrderSum 250.
            this.OrderM.OrderQnttyColumn.Expression = "Sum(Child(OrderM_OrderS).SupplierQntty)";
            // The DataSet recomputes these columns whenever a linked OrderS row changes. A
            // quantity change handled by OrderS_ColumnChanged also writes OrderSum, and both
            // changes show at once in the OrderM totals through SupplierQntty and SupplierSum.
            this.OrderM.OrderSumColumn.Expression = "Sum(Child(OrderM_OrderS).SupplierSum)";
            // SupplierIndicator plays no part here, so this count covers every linked OrderS row,
            // unlike the two totals above.
            this.OrderM.ChildrenCountColumn.Expression = "Count(Child(OrderM_OrderS).SupplierId)";
            // A row whose SupplierIndicator is not above zero yields null rather than its
            // quantity, which keeps it out of the parent totals. SupplierSum on the next line
            // follows the same rule.
            this.OrderS.SupplierQnttyColumn.Expression = "iif(SupplierIndicator>0, OrderQntty, null)";
            this.OrderS.SupplierSumColumn.Expression = "iif(SupplierIndicator>0, OrderSum, null)";
            // Only a row with DepartmentId 0 passes its RestQntty up to OrderM.RestQntty; every
            // other department gives null.
            this.OrderR.DepartmentQnttyColumn.Expression = "iif(DepartmentId = 0, RestQntty, null)";
            // Null TtlFullDays gives null, and zero full days divides by 1 to avoid division by
            // zero. Example: UslSaleQntty 30 with TtlFullDays 10 gives 3, and with TtlFullDays 0
            // gives 30.
            this.OrderDetail.UslAvgSaleDayQnttyColumn.Expression = "IIF(TtlFullDays IS NULL, NULL, UslSaleQntty / (IIF(TtlFullDays = 0, 1, TtlFullDays)))";
            // Example: ZURounded 3 and AvgSalePrice 40.50 give 121.50. A null in either operand
            // gives null.
            this.OrderDetail.TtlRoundedSumColumn.Expression = "ZURounded * AvgSalePrice";
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class SupplierAllocationDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// One row is one point of the monthly chart: Xvalue, Xmonth and Yvalue, followed by
            /// seven fixed supplier slots of name, Id and Summa. A further slot needs a column
            /// field, a property, an InitVars line, an InitClass line and a parameter, all in the
            /// same order.
            /// </summary>
            private global::System.Data.DataColumn columnXvalue;
            
            private global::System.Data.DataColumn columnXmonth;
            
            private global::System.Data.DataColumn columnYvalue;
            
            private global::System.Data.DataColumn columnSupplierName1;
            
            private global::System.Data.DataColumn columnId1;
            
            private global::System.Data.DataColumn columnSumma1;
            
            private global::System.Data.DataColumn columnSupplierName2;
            
            private global::System.Data.DataColumn columnId2;
            
            private global::System.Data.DataColumn columnSumma2;
            
            private global::System.Data.DataColumn columnSupplierName3;
            
            private global::System.Data.DataColumn columnId3;
            
            private global::System.Data.DataColumn columnSumma3;
            
            private global::System.Data.DataColumn columnSupplierName4;
            
            private global::System.Data.DataColumn columnId4;
            
            private global::System.Data.DataColumn columnSumma4;
            
            private global::System.Data.DataColumn columnSupplierName5;
            
            private global::System.Data.DataColumn columnId5;
            
            private global::System.Data.DataColumn columnSumma5;
            
            private global::System.Data.DataColumn columnSupplierName6;
            
            private global::System.Data.DataColumn columnId6;
            
            private global::System.Data.DataColumn columnSumma6;
            
            private global::System.Data.DataColumn columnSupplierName7;
            
            private global::System.Data.DataColumn columnId7;
            
            private global::System.Data.DataColumn columnSumma7;

            /// <summary>
            /// Columns are built between BeginInit and EndInit, so the table is fully set up before
            /// it is used.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SupplierAllocationDataTable() {
                // The table name must stay SupplierAllocation, because that is the key the
                // DataSet's InitVars uses to find this table.
                this.TableName = "SupplierAllocation";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Only case sensitivity, locale and namespace that differ from the source table's
            /// DataSet are copied, so values inherited from the DataSet stay inherited. The source
            /// table must belong to a DataSet; otherwise the comparisons throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SupplierAllocationDataTable(global::System.Data.DataTable table) {
                // Only table settings are copied here. No columns are built and no rows are taken,
                // so the column fields stay null until InitVars runs.
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their string form, the culture name, so two CultureInfo
                // objects for the same culture count as equal and the DataSet's locale stays
                // inherited.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are copied whether or not they differ from the
                // DataSet's values.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// The schema comes from the serialized stream, so the column fields are rebound by
            /// name instead of being built by InitClass.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected SupplierAllocationDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// The column properties return whatever the fields hold. The fields are set only by
            /// InitClass and InitVars, so they return null until one of those has run.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn XvalueColumn {
                get {
                    return this.columnXvalue;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn XmonthColumn {
                get {
                    return this.columnXmonth;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn YvalueColumn {
                get {
                    return this.columnYvalue;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SupplierName1Column {
                get {
                    return this.columnSupplierName1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Id1Column {
                get {
                    return this.columnId1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Summa1Column {
                get {
                    return this.columnSumma1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SupplierName2Column {
                get {
                    return this.columnSupplierName2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Id2Column {
                get {
                    return this.columnId2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Summa2Column {
                get {
                    return this.columnSumma2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SupplierName3Column {
                get {
                    return this.columnSupplierName3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Id3Column {
                get {
                    return this.columnId3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Summa3Column {
                get {
                    return this.columnSumma3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SupplierName4Column {
                get {
                    return this.columnSupplierName4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Id4Column {
                get {
                    return this.columnId4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Summa4Column {
                get {
                    return this.columnSumma4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SupplierName5Column {
                get {
                    return this.columnSupplierName5;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Id5Column {
                get {
                    return this.columnId5;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Summa5Column {
                get {
                    return this.columnSumma5;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SupplierName6Column {
                get {
                    return this.columnSupplierName6;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Id6Column {
                get {
                    return this.columnId6;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Summa6Column {
                get {
                    return this.columnSumma6;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SupplierName7Column {
                get {
                    return this.columnSupplierName7;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Id7Column {
                get {
                    return this.columnId7;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Summa7Column {
                get {
                    return this.columnSumma7;
                }
            }
            
            /// <summary>
            /// Rows.Count includes rows marked deleted until changes are accepted, so this can
            /// exceed the number of live rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// An index out of range throws. A row returned here may be in the deleted state.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SupplierAllocationRow this[int index] {
                get {
                    return ((SupplierAllocationRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// These events are raised by the OnRowChanging, OnRowChanged, OnRowDeleting and
            /// OnRowDeleted overrides below. A handler receives the row already typed, together
            /// with the DataRowAction.
            /// </summary>
            public event SupplierAllocationRowChangeEventHandler SupplierAllocationRowChanging;
            
            public event SupplierAllocationRowChangeEventHandler SupplierAllocationRowChanged;
            
            public event SupplierAllocationRowChangeEventHandler SupplierAllocationRowDeleting;
            
            public event SupplierAllocationRowChangeEventHandler SupplierAllocationRowDeleted;
            
            /// <summary>
            /// Adding a row that already belongs to this or another table throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddSupplierAllocationRow(SupplierAllocationRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SupplierAllocationRow AddSupplierAllocationRow(int Xvalue, string Xmonth, int Yvalue, string SupplierName1, int Id1, decimal Summa1, string SupplierName2, int Id2, decimal Summa2, string SupplierName3, int Id3, decimal Summa3, string SupplierName4, int Id4, decimal Summa4, string SupplierName5, int Id5, decimal Summa5, string SupplierName6, int Id6, decimal Summa6, string SupplierName7, int Id7, decimal Summa7) {
                // NewRow creates the row through NewRowFromBuilder, so it is a
                // SupplierAllocationRow and the cast holds. The row stays detached until Rows.Add
                // below.
                SupplierAllocationRow rowSupplierAllocationRow = ((SupplierAllocationRow)(this.NewRow()));
                // Values go in by position, not by name, so reordering either this array or the
                // columns in InitClass silently shifts data into the wrong slots. Id and Summa
                // parameters are value types, so every slot receives a value, never null.
                object[] columnValuesArray = new object[] {
                        Xvalue,
                        Xmonth,
                        Yvalue,
                        SupplierName1,
                        Id1,
                        Summa1,
                        SupplierName2,
                        Id2,
                        Summa2,
                        SupplierName3,
                        Id3,
                        Summa3,
                        SupplierName4,
                        Id4,
                        Summa4,
                        SupplierName5,
                        Id5,
                        Summa5,
                        SupplierName6,
                        Id6,
                        Summa6,
                        SupplierName7,
                        Id7,
                        Summa7};
                // Setting ItemArray fills all 24 columns in one step: 3 chart values followed by 7
                // slots of 3. Example: positions 4 to 6 take SupplierName1, Id1 and Summa1, and
                // positions 22 to 24 take SupplierName7, Id7 and Summa7.
                rowSupplierAllocationRow.ItemArray = columnValuesArray;
                // The row joins the table only here, which raises RowChanging and RowChanged with
                // the Add action and with it the typed events.
                this.Rows.Add(rowSupplierAllocationRow);
                return rowSupplierAllocationRow;
            }
            
            /// <summary>
            /// Enumerates the rows as plain DataRow objects; callers cast to SupplierAllocationRow
            /// themselves.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// The clone holds its own column objects, and InitVars points the fields at them;
            /// without it they would still refer to the source table's columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                SupplierAllocationDataTable cln = ((SupplierAllocationDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                // Base DataTable methods such as Clone and Copy create their new tables through
                // CreateInstance. This override makes them produce this typed class, which is what
                // lets the cast in Clone succeed.
                return new SupplierAllocationDataTable();
            }
            
            /// <summary>
            /// Columns are looked up by name, and a name that does not exist yields a null field
            /// rather than an error. A column renamed in InitClass but not here leaves its property
            /// returning null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnXvalue = base.Columns["Xvalue"];
                this.columnXmonth = base.Columns["Xmonth"];
                this.columnYvalue = base.Columns["Yvalue"];
                this.columnSupplierName1 = base.Columns["SupplierName1"];
                this.columnId1 = base.Columns["Id1"];
                this.columnSumma1 = base.Columns["Summa1"];
                this.columnSupplierName2 = base.Columns["SupplierName2"];
                this.columnId2 = base.Columns["Id2"];
                this.columnSumma2 = base.Columns["Summa2"];
                this.columnSupplierName3 = base.Columns["SupplierName3"];
                this.columnId3 = base.Columns["Id3"];
                this.columnSumma3 = base.Columns["Summa3"];
                this.columnSupplierName4 = base.Columns["SupplierName4"];
                this.columnId4 = base.Columns["Id4"];
                this.columnSumma4 = base.Columns["Summa4"];
                this.columnSupplierName5 = base.Columns["SupplierName5"];
                this.columnId5 = base.Columns["Id5"];
                this.columnSumma5 = base.Columns["Summa5"];
                this.columnSupplierName6 = base.Columns["SupplierName6"];
                this.columnId6 = base.Columns["Id6"];
                this.columnSumma6 = base.Columns["Summa6"];
                this.columnSupplierName7 = base.Columns["SupplierName7"];
                this.columnId7 = base.Columns["Id7"];
                this.columnSumma7 = base.Columns["Summa7"];
            }
            
            /// <summary>
            /// Column order here sets the positions that AddSupplierAllocationRow fills through
            /// ItemArray, so it must match that parameter list exactly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // Each column is a plain stored column: the null expression leaves it uncomputed,
                // and MappingType.Element writes it as a child element in XML.
                this.columnXvalue = new global::System.Data.DataColumn("Xvalue", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnXvalue);
                this.columnXmonth = new global::System.Data.DataColumn("Xmonth", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnXmonth);
                this.columnYvalue = new global::System.Data.DataColumn("Yvalue", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnYvalue);
                this.columnSupplierName1 = new global::System.Data.DataColumn("SupplierName1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSupplierName1);
                this.columnId1 = new global::System.Data.DataColumn("Id1", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId1);
                this.columnSumma1 = new global::System.Data.DataColumn("Summa1", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSumma1);
                this.columnSupplierName2 = new global::System.Data.DataColumn("SupplierName2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSupplierName2);
                this.columnId2 = new global::System.Data.DataColumn("Id2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId2);
                this.columnSumma2 = new global::System.Data.DataColumn("Summa2", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSumma2);
                this.columnSupplierName3 = new global::System.Data.DataColumn("SupplierName3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSupplierName3);
                this.columnId3 = new global::System.Data.DataColumn("Id3", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId3);
                this.columnSumma3 = new global::System.Data.DataColumn("Summa3", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSumma3);
                this.columnSupplierName4 = new global::System.Data.DataColumn("SupplierName4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSupplierName4);
                this.columnId4 = new global::System.Data.DataColumn("Id4", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId4);
                this.columnSumma4 = new global::System.Data.DataColumn("Summa4", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSumma4);
                this.columnSupplierName5 = new global::System.Data.DataColumn("SupplierName5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSupplierName5);
                this.columnId5 = new global::System.Data.DataColumn("Id5", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId5);
                this.columnSumma5 = new global::System.Data.DataColumn("Summa5", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSumma5);
                this.columnSupplierName6 = new global::System.Data.DataColumn("SupplierName6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSupplierName6);
                this.columnId6 = new global::System.Data.DataColumn("Id6", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId6);
                this.columnSumma6 = new global::System.Data.DataColumn("Summa6", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSumma6);
                this.columnSupplierName7 = new global::System.Data.DataColumn("SupplierName7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSupplierName7);
                this.columnId7 = new global::System.Data.DataColumn("Id7", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId7);
                this.columnSumma7 = new global::System.Data.DataColumn("Summa7", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSumma7);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SupplierAllocationRow NewSupplierAllocationRow() {
                // This is the same as NewRow plus the cast. The returned row is detached and still
                // has to be added, for example with AddSupplierAllocationRow.
                return ((SupplierAllocationRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // DataTable calls this for every row it creates, both from NewRow and when
                // loading, so every row of this table is a SupplierAllocationRow.
                return new SupplierAllocationRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                // DataTable uses GetRowType as the element type when it builds row arrays, such as
                // the results of Select.
                return typeof(SupplierAllocationRow);
            }
            
            /// <summary>
            /// The base handler runs first, then the typed event gets the same row cast to
            /// SupplierAllocationRow. The three handlers below follow the same order.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                // The null check is needed because the event has no handlers until one is
                // attached, and invoking a null delegate would throw.
                if ((this.SupplierAllocationRowChanged != null)) {
                    // The cast cannot fail, because NewRowFromBuilder above creates every row of
                    // this table as a SupplierAllocationRow.
                    this.SupplierAllocationRowChanged(this, new SupplierAllocationRowChangeEvent(((SupplierAllocationRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.SupplierAllocationRowChanging != null)) {
                    this.SupplierAllocationRowChanging(this, new SupplierAllocationRowChangeEvent(((SupplierAllocationRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.SupplierAllocationRowDeleted != null)) {
                    this.SupplierAllocationRowDeleted(this, new SupplierAllocationRowChangeEvent(((SupplierAllocationRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                // Deleting is raised before the row is marked deleted, so handlers can still read
                // its current values. In the Deleted handlers those current values are gone and
                // reading them throws.
                base.OnRowDeleting(e);
                if ((this.SupplierAllocationRowDeleting != null)) {
                    this.SupplierAllocationRowDeleting(this, new SupplierAllocationRowChangeEvent(((SupplierAllocationRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Removes the row outright instead of marking it deleted, so no pending deletion
            /// remains in the table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveSupplierAllocationRow(SupplierAllocationRow row) {
                this.Rows.Remove(row);
            }
        }
    }
}
#pragma warning restore 1591

namespace GarlaTo.DataSets
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using GarlaTo.DataSets.waybillsDataTableAdapters;

    /// <summary>
    /// The rest of waybillsData for the purchase order (ReceptionGoods/Order.cs): the
    /// constructor, the tables of InitClass and the writing of an order. A requisition is a
    /// document of type 13 in CA.Documents; its orders to suppliers are documents of type 11 whose
    /// ParentId is the requisition, with their lines in CD.ManageDocLines.
    /// </summary>
    public partial class waybillsData
    {
        /// <summary>
        /// InitClass fills these table fields, and InitVars replaces them when a table is removed.
        /// The public properties below return them.
        /// </summary>
        private OrderMDataTable tableOrderM;
        private OrdersDataTable tableOrders;
        private OrderLinesDataTable tableOrderLines;
        private OrderSDataTable tableOrderS;
        private SuppliersDataTable tableSuppliers;
        private PriceListDataTable tablePriceList;
        private RequisitionsDataTable tableRequisitions;
        private DepartmentsDataTable tableDepartments;
        private OrderRDataTable tableOrderR;
        private ManageDocLinesDataTable tableManageDocLines;
        private ContragentsDataTable tableContragents;
        private Departments2008DataTable tableDepartments2008;
        private OrderDetailDataTable tableOrderDetail;
        private SupplierAllocationDataTable tableSupplierAllocation;
        /// <summary>
        /// InitClass and InitVars set these relation fields. The code shown here reaches relations
        /// by their names, not through these fields.
        /// </summary>
        private DataRelation relationOrders_OrderLines;
        private DataRelation relationOrderM_OrderS;
        private DataRelation relationOrderM_OrderR;
        private DataRelation relationRequisitions_Requisitions;

        public waybillsData()
        {
            BeginInit();
            // InitClass has to come first, since it creates the tables and relations that the
            // Child() references in InitExpressions name.
            InitClass();
            InitReceptionTables();
            InitSupplierReturnTables();
            // One handler instance serves both collections. It is attached only after every table
            // is added and it reacts only to removals, so the adds during construction never run
            // InitVars.
            System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = SchemaChanged;
            Tables.CollectionChanged += schemaChangedHandler;
            Relations.CollectionChanged += schemaChangedHandler;
            EndInit();
            // The expression columns hold plain values until this call. It is the last step, so
            // every table and relation named in the expressions exists by then.
            InitExpressions();
        }

        /// <summary>
        /// Each property returns its current field. After a table is removed, InitVars sets that
        /// field to null, so the property then returns null.
        /// </summary>
        public OrderMDataTable OrderM { get { return tableOrderM; } }
        public OrdersDataTable Orders { get { return tableOrders; } }
        public OrderLinesDataTable OrderLines { get { return tableOrderLines; } }
        public OrderSDataTable OrderS { get { return tableOrderS; } }
        public SuppliersDataTable Suppliers { get { return tableSuppliers; } }
        public PriceListDataTable PriceList { get { return tablePriceList; } }
        public RequisitionsDataTable Requisitions { get { return tableRequisitions; } }
        public DepartmentsDataTable Departments { get { return tableDepartments; } }
        public OrderRDataTable OrderR { get { return tableOrderR; } }
        public ManageDocLinesDataTable ManageDocLines { get { return tableManageDocLines; } }
        public ContragentsDataTable Contragents { get { return tableContragents; } }
        public Departments2008DataTable Departments2008 { get { return tableDepartments2008; } }
        public OrderDetailDataTable OrderDetail { get { return tableOrderDetail; } }
        public SupplierAllocationDataTable SupplierAllocation { get { return tableSupplierAllocation; } }

        /// <summary>
        /// Reads the table and relation fields again after a table or relation was removed.
        /// </summary>
        internal void InitVars()
        {
            // A table name that is not found yields null, which casts to a null field. A table
            // with that name but of another class makes the cast throw.
            tableOrderM = (OrderMDataTable)Tables["OrderM"];
            tableOrders = (OrdersDataTable)Tables["Orders"];
            tableOrderLines = (OrderLinesDataTable)Tables["OrderLines"];
            tableOrderS = (OrderSDataTable)Tables["OrderS"];
            tableSuppliers = (SuppliersDataTable)Tables["Suppliers"];
            tablePriceList = (PriceListDataTable)Tables["PriceList"];
            tableRequisitions = (RequisitionsDataTable)Tables["Requisitions"];
            tableDepartments = (DepartmentsDataTable)Tables["Departments"];
            tableOrderR = (OrderRDataTable)Tables["OrderR"];
            tableManageDocLines = (ManageDocLinesDataTable)Tables["ManageDocLines"];
            tableContragents = (ContragentsDataTable)Tables["Contragents"];
            tableDepartments2008 = (Departments2008DataTable)Tables["Departments2008"];
            tableOrderDetail = (OrderDetailDataTable)Tables["OrderDetail"];
            tableSupplierAllocation = (SupplierAllocationDataTable)Tables["SupplierAllocation"];
            // The relation indexer returns null for a name that is no longer present, so a removed
            // relation leaves its field null.
            relationOrders_OrderLines = Relations["Orders_OrderLines"];
            relationOrderM_OrderS = Relations["OrderM_OrderS"];
            relationOrderM_OrderR = Relations["OrderM_OrderR"];
            relationRequisitions_Requisitions = Relations["Requisitions_Requisitions"];
        }

        #region The order of one requisition

        /// <summary>
        /// Only InitOrder sets this field. SupplierOrder and SaveOrder both read it, so both need
        /// InitOrder to have run first.
        /// </summary>
        private RequisitionsRow orderRequisition;
        /// <summary>
        /// SaveOrder uses these three adapters to write, in this order: the requisition, then the
        /// order documents, then the lines.
        /// </summary>
        private RequisitionsTableAdapter orderRequisitionsAdapter;
        private OrdersTableAdapter orderOrdersAdapter;
        private OrderLinesTableAdapter orderLinesAdapter;

        /// <summary>
        /// Binds this DataSet to the requisition it orders for. From then on an ordered quantity
        /// or note of a supplier's offer (OrderS) is carried into the order lines (OrderLines), in
        /// the order document of that supplier (Orders), made when the first line needs it; the
        /// offer's OrderSum follows its quantity.
        /// </summary>
        public void InitOrder(RequisitionsRow requisitionsRow, RequisitionsTableAdapter requisitionsTableAdapter,
            OrdersTableAdapter ordersTableAdapter, OrderLinesTableAdapter orderLinesTableAdapter)
        {
            orderRequisition = requisitionsRow;
            orderRequisitionsAdapter = requisitionsTableAdapter;
            orderOrdersAdapter = ordersTableAdapter;
            orderLinesAdapter = orderLinesTableAdapter;
            // From here on every column change of an offer runs OrderS_ColumnChanged, but only
            // changes to quantity or note lead to any work.
            OrderS.ColumnChanged += OrderS_ColumnChanged;
        }

        private void OrderS_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // This check also ignores the handler's own writes to OrderSum, Id and DocId below.
            // Those writes raise ColumnChanged again, and this return keeps the handler from
            // running its work a second time.
            if (e.Column != OrderS.OrderQnttyColumn && e.Column != OrderS.NoteColumn)
                return;
            OrderSRow offer = (OrderSRow)e.Row;
            // A null quantity counts as 0, so clearing the cell removes the line just as entering
            // 0 does.
            int qntty = offer.IsOrderQnttyNull() ? 0 : offer.OrderQntty;
            // The sum is recomputed only when the quantity changes; a note change keeps the
            // current OrderSum. Example: OrderQntty 4 at Price 12.50 gives OrderSum 50.00, and a
            // later quantity of 0 or below sets OrderSum to null.
            if (e.Column == OrderS.OrderQnttyColumn)
            {
                if (qntty > 0)
                    offer.OrderSum = qntty * offer.Price;
                else
                    offer.SetOrderSumNull();
            }
            // An offer with a null Id has no line. Otherwise its Id is the key of its line in
            // OrderLines: negative for a line made in this session, the database Id after loading
            // or saving. FindById returns null when no such row exists.
            OrderLinesRow line = offer.IsIdNull() ? null : OrderLines.FindById(offer.Id);
            if (qntty > 0)
            {
                // A positive quantity needs a line. The first line for this offer is made here,
                // inside that supplier's order document.
                if (line == null)
                {
                    // The new row gets the next negative Id from the AutoIncrement column (-1, -2
                    // and so on) and keeps it until SaveOrder inserts the row.
                    line = OrderLines.NewOrderLinesRow();
                    // SupplierOrder finds or makes the order document for offer.SupplierId, so all
                    // lines for one supplier gather in one document. DocId is negative here when
                    // that document is also new.
                    line.DocId = SupplierOrder(offer.SupplierId).Id;
                    line.GoodsVsContragentsId = offer.GoodsVsContragentsId;
                    line.GoodsId = offer.GoodsId;
                    // MW and MD are set on the new line here. RowsTableAdapter.Update sets both
                    // again when the line is written.
                    line.MW = FirstForm.Login;
                    line.MD = DateTime.Now;
                    // Adding the line checks the Orders_OrderLines constraint. The check passes
                    // because SupplierOrder has just made sure the order row is present in Orders.
                    OrderLines.AddOrderLinesRow(line);
                    // The offer keeps the line's Id and DocId, so the next change finds this same
                    // line instead of creating another.
                    offer.Id = line.Id;
                    offer.DocId = line.DocId;
                }
                // Quantity, sum and note are copied on every relevant change, so the line mirrors
                // the offer. QnttySum takes OrderSum as it stands after the recomputation above.
                line.Qntty = qntty;
                line.QnttySum = offer.OrderSum;
                if (offer.IsNoteNull()) line.SetNoteNull(); else line.Note = offer.Note;
            }
            else if (line != null)
            {
                line.Delete();
                // Clearing Id and DocId means a later positive quantity creates a new line instead
                // of looking up the deleted one.
                offer.SetIdNull();
                offer.SetDocIdNull();
            }
        }

        /// <summary>
        /// The order document of a supplier for this requisition; a new one when there is none.
        /// Its note is the department's id, by which the orders are unloaded to the suppliers.
        /// </summary>
        private OrdersRow SupplierOrder(int supplierId)
        {
            // This is a linear scan over every Orders row. Deleted rows are skipped before
            // ContragentId is read, because reading a current value of a deleted row throws.
            foreach (OrdersRow order in Orders)
                if (order.RowState != DataRowState.Deleted && order.ContragentId == supplierId)
                    return order;
            // No live order exists for this supplier, so a new document is built from the
            // requisition. New orders are made only in this case.
            OrdersRow row = Orders.NewOrdersRow();
            // ParentId ties the order to the requisition. OrdersTableAdapter.Fill,
            // OrderLinesTableAdapter.Fill and OrderSTableAdapter.Fill all find these documents
            // again through it.
            row.ParentId = orderRequisition.Id;
            row.DocNumber = orderRequisition.DocNumber;
            row.DocDate = DateTime.Now;
            row.DepartmentId = orderRequisition.ShiftDepartmentId;
            row.ContragentId = supplierId;
            // Example: ShiftDepartmentId 7 gives DepartmentId 7 and Note "7". SaveOrder compares
            // this string with the requisition's current department to find orders that need
            // updating.
            row.Note = orderRequisition.ShiftDepartmentId.ToString();
            row.MD = DateTime.Now;
            row.MW = FirstForm.Login;
            // The new row gets a negative Id from the Orders AutoIncrement column. SaveOrder
            // replaces it with the database Id when the order is inserted.
            Orders.AddOrdersRow(row);
            return row;
        }

        /// <summary>
        /// Writes the requisition (department and note), the new order documents, the order lines
        /// and drops the order documents left without lines. The offers then carry the ids of
        /// their lines.
        /// </summary>
        public void SaveOrder()
        {
            // Only a Modified requisition is written. RequisitionsTableAdapter throws
            // NotSupportedException for the insert and delete texts, so an Added or Deleted
            // requisition must not reach this call.
            if (orderRequisition.RowState == DataRowState.Modified)
                orderRequisitionsAdapter.Update(orderRequisition);
            // In this first pass over the documents, empty ones are deleted and the others take
            // the requisition's current department.
            foreach (OrdersRow order in Orders)
                if (order.RowState != DataRowState.Deleted)
                {
                    // empty starts true and is combined with AND against each line's deleted
                    // state. It stays true only when a document has no lines or all of its lines
                    // are deleted. Example: lines Deleted, Deleted, Unchanged give false.
                    bool empty = true;
                    foreach (OrderLinesRow line in order.GetOrderLinesRows())
                        empty &= line.RowState == DataRowState.Deleted;
                    // An empty order still in Added state, made in this session, is removed
                    // outright, so nothing for it reaches the database. A loaded order stays
                    // Deleted and is written in the delete pass below.
                    if (empty)
                        order.Delete();
                    else if (order.Note != orderRequisition.ShiftDepartmentId.ToString())
                    {
                        // The Note getter turns null into an empty string, so a null note also
                        // counts as different and is rewritten. Example: when the requisition
                        // moves from department 7 to 9, Note "7" becomes "9" and DepartmentId
                        // becomes 9.
                        order.DepartmentId = orderRequisition.ShiftDepartmentId;
                        order.Note = orderRequisition.ShiftDepartmentId.ToString();
                    }
                }
            // Each offer is paired with its new line before any write, while the offer's negative
            // Id can still find the line. After the insert the line's Id changes, and looking it
            // up by the old Id would return null.
            List<KeyValuePair<OrderSRow, OrderLinesRow>> added = new List<KeyValuePair<OrderSRow, OrderLinesRow>>();
            // OrderS has no primary key, so every offer is scanned. Negative Ids are the ones
            // handed out by the OrderLines AutoIncrement column to lines not yet inserted.
            foreach (OrderSRow offer in OrderS)
                if (!offer.IsIdNull() && offer.Id < 0)
                    added.Add(new KeyValuePair<OrderSRow, OrderLinesRow>(offer, OrderLines.FindById(offer.Id)));
            // Orders are written before lines. Each insert replaces an order's negative Id, and
            // the update cascade of Orders_OrderLines rewrites its lines' DocId, so the line
            // inserts below carry the database Id.
            orderOrdersAdapter.Update(Orders.Select(null, null, DataViewRowState.Added | DataViewRowState.ModifiedCurrent));
            // All line adds, changes and deletes go in one call. Update has already accepted the
            // order rows one by one, and because AcceptRejectRule is None, that left the lines in
            // their own Added, Modified or Deleted state.
            orderLinesAdapter.Update(OrderLines.Select(null, null, DataViewRowState.Added | DataViewRowState.ModifiedCurrent | DataViewRowState.Deleted));
            // Deleted documents go last, after the previous call deleted their lines, so each
            // document is removed only after its lines are gone.
            orderOrdersAdapter.Update(Orders.Select(null, null, DataViewRowState.Deleted));
            // This copy runs only when all three writes succeeded. An exception from any of them
            // skips it and leaves OrderS unaccepted, while the writes already done stay written.
            foreach (KeyValuePair<OrderSRow, OrderLinesRow> pair in added)
            {
                // The line now holds its database Id and DocId. The offer takes both, so later
                // changes keep finding this line.
                pair.Key.Id = pair.Value.Id;
                pair.Key.DocId = pair.Value.DocId;
            }
            // No adapter here writes OrderS. Accepting its rows after the copy above makes them
            // read as Unchanged, so the Id and DocId just set do not appear as pending changes.
            OrderS.AcceptChanges();
        }

        #endregion

        /// <summary>
        /// Goods of the catalogue, the master rows of the order.
        /// </summary>
        public class OrderMDataTable : TypedTable<OrderMRow>
        {
            /// <summary>
            /// The expression columns get their expressions from the DataSet (InitExpressions),
            /// since they read the tables of its relations.
            /// </summary>
            internal OrderMDataTable(bool initExpressions) : base("OrderM")
            {
                IdColumn = AddColumn("Id", typeof(int));
                FullNameColumn = AddColumn("FullName", typeof(string));
                ManufacturerNameColumn = AddColumn("ManufacturerName", typeof(string));
                CountryNameColumn = AddColumn("CountryName", typeof(string));
                RetailPackColumn = AddColumn("RetailPack", typeof(int));
                // RestQntty, OrderQntty, OrderSum and ChildrenCount start as plain columns;
                // InitExpressions turns them into computed ones.
                RestQnttyColumn = AddColumn("RestQntty", typeof(int));
                NeedQnttyColumn = AddColumn("NeedQntty", typeof(int));
                OrderQnttyColumn = AddColumn("OrderQntty", typeof(int));
                MyCountColumn = AddColumn("MyCount", typeof(int));
                NormativePriceColumn = AddColumn("NormativePrice", typeof(decimal));
                OrderSumColumn = AddColumn("OrderSum", typeof(decimal));
                ChildrenCountColumn = AddColumn("ChildrenCount", typeof(int));
                DefekturaAggregateColumn = AddColumn("DefekturaAggregate", typeof(bool));
                AssortmentIdColumn = AddColumn("AssortmentId", typeof(int));
                // Id is the primary key, so adding a second goods row with the same Id throws. The
                // FK_OrderM_OrderS and FK_OrderM_OrderR constraints refer to this unique column.
                PrimaryKey = new DataColumn[] { IdColumn };
            }

            public DataColumn IdColumn { get; private set; }
            public DataColumn FullNameColumn { get; private set; }
            public DataColumn ManufacturerNameColumn { get; private set; }
            public DataColumn CountryNameColumn { get; private set; }
            public DataColumn RetailPackColumn { get; private set; }
            public DataColumn RestQnttyColumn { get; private set; }
            public DataColumn NeedQnttyColumn { get; private set; }
            public DataColumn OrderQnttyColumn { get; private set; }
            public DataColumn MyCountColumn { get; private set; }
            public DataColumn NormativePriceColumn { get; private set; }
            public DataColumn OrderSumColumn { get; private set; }
            public DataColumn ChildrenCountColumn { get; private set; }
            public DataColumn DefekturaAggregateColumn { get; private set; }
            public DataColumn AssortmentIdColumn { get; private set; }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new OrderMRow(builder);
            }
        }

        public class OrderMRow : DataRow
        {
            /// <summary>
            /// The owning table is cast once in the constructor and kept, so the properties can
            /// reach their columns directly. Rows come only from OrderMDataTable.NewRowFromBuilder,
            /// so the cast holds.
            /// </summary>
            private readonly OrderMDataTable table;

            internal OrderMRow(DataRowBuilder builder) : base(builder)
            {
                table = (OrderMDataTable)Table;
            }

            /// <summary>
            /// The getters cast the stored value directly, so a null value makes them throw
            /// InvalidCastException. Where a column can be null, call the matching Is...Null method
            /// first.
            /// </summary>
            public int Id { get { return (int)this[table.IdColumn]; } set { this[table.IdColumn] = value; } }
            public string FullName { get { return (string)this[table.FullNameColumn]; } set { this[table.FullNameColumn] = value; } }
            public string ManufacturerName { get { return (string)this[table.ManufacturerNameColumn]; } set { this[table.ManufacturerNameColumn] = value; } }
            public string CountryName { get { return (string)this[table.CountryNameColumn]; } set { this[table.CountryNameColumn] = value; } }
            public int RetailPack { get { return (int)this[table.RetailPackColumn]; } set { this[table.RetailPackColumn] = value; } }
            /// <summary>
            /// RestQntty, OrderQntty, OrderSum and ChildrenCount have no setters because they are
            /// expression columns, and writing to an expression column throws.
            /// </summary>
            public int RestQntty { get { return (int)this[table.RestQnttyColumn]; } }
            public int NeedQntty { get { return (int)this[table.NeedQnttyColumn]; } set { this[table.NeedQnttyColumn] = value; } }
            public int OrderQntty { get { return (int)this[table.OrderQnttyColumn]; } }
            public int MyCount { get { return (int)this[table.MyCountColumn]; } set { this[table.MyCountColumn] = value; } }
            public decimal OrderSum { get { return (decimal)this[table.OrderSumColumn]; } }
            public int ChildrenCount { get { return (int)this[table.ChildrenCountColumn]; } }
            public bool DefekturaAggregate { get { return (bool)this[table.DefekturaAggregateColumn]; } set { this[table.DefekturaAggregateColumn] = value; } }

            public bool IsFullNameNull() { return IsNull(table.FullNameColumn); }
            public bool IsManufacturerNameNull() { return IsNull(table.ManufacturerNameColumn); }
            public bool IsCountryNameNull() { return IsNull(table.CountryNameColumn); }
            public bool IsRestQnttyNull() { return IsNull(table.RestQnttyColumn); }
            public bool IsNeedQnttyNull() { return IsNull(table.NeedQnttyColumn); }
            public bool IsOrderQnttyNull() { return IsNull(table.OrderQnttyColumn); }
            public bool IsMyCountNull() { return IsNull(table.MyCountColumn); }
            public bool IsOrderSumNull() { return IsNull(table.OrderSumColumn); }

            /// <summary>
            /// Child rows are found through the OrderM_OrderS relation, which matches
            /// OrderS.GoodsId to this row's Id. A goods item without offers gives an empty array.
            /// </summary>
            public OrderSRow[] GetOrderSRows()
            {
                return (OrderSRow[])GetChildRows(Table.ChildRelations["OrderM_OrderS"]);
            }
        }

        /// <summary>
        /// The order documents (type 11) of the requisition, one per supplier.
        /// </summary>
        public class OrdersDataTable : TypedTable<OrdersRow>
        {
            public OrdersDataTable() : base("Orders")
            {
                IdColumn = AddColumn("Id", typeof(int));
                // AutoIncrement with seed -1 and step -1 numbers new rows -1, -2, -3 and so on.
                // SaveOrder treats these negative numbers as rows not yet inserted, and
                // RowsTableAdapter.Update replaces each one with the inserted Id.
                IdColumn.AutoIncrement = true;
                IdColumn.AutoIncrementSeed = -1;
                IdColumn.AutoIncrementStep = -1;
                // These columns have no column property. OrdersRow reads them by name, so their
                // names must match the strings used there and in OrdersTableAdapter.Values.
                AddColumn("ParentId", typeof(int));
                AddColumn("DocNumber", typeof(string));
                AddColumn("DocDate", typeof(DateTime));
                AddColumn("DepartmentId", typeof(int));
                AddColumn("ContragentId", typeof(int));
                AddColumn("Note", typeof(string));
                AddColumn("MD", typeof(DateTime));
                AddColumn("MW", typeof(string));
                // The primary key on Id is the parent column that the Orders_OrderLines constraint
                // and relation point to.
                PrimaryKey = new DataColumn[] { IdColumn };
            }

            public DataColumn IdColumn { get; private set; }

            public OrdersRow NewOrdersRow()
            {
                return (OrdersRow)NewRow();
            }

            public void AddOrdersRow(OrdersRow row)
            {
                // Adding the row checks the primary key, so a row whose Id is already present
                // throws.
                Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new OrdersRow(builder);
            }
        }

        public class OrdersRow : DataRow
        {
            internal OrdersRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Each property looks its column up by name on every access, so a renamed column
            /// breaks these properties only at run time.
            /// </summary>
            public int Id { get { return (int)this["Id"]; } set { this["Id"] = value; } }
            public int ParentId { get { return (int)this["ParentId"]; } set { this["ParentId"] = value; } }
            public string DocNumber { get { return (string)this["DocNumber"]; } set { this["DocNumber"] = value; } }
            public DateTime DocDate { get { return (DateTime)this["DocDate"]; } set { this["DocDate"] = value; } }
            public int DepartmentId { get { return (int)this["DepartmentId"]; } set { this["DepartmentId"] = value; } }
            public int ContragentId { get { return (int)this["ContragentId"]; } set { this["ContragentId"] = value; } }
            /// <summary>
            /// A null note reads back as an empty string. SaveOrder relies on this when it compares
            /// the note with the department id.
            /// </summary>
            public string Note { get { return IsNull("Note") ? string.Empty : (string)this["Note"]; } set { this["Note"] = value; } }
            public DateTime MD { get { return (DateTime)this["MD"]; } set { this["MD"] = value; } }
            public string MW { get { return (string)this["MW"]; } set { this["MW"] = value; } }

            public OrderLinesRow[] GetOrderLinesRows()
            {
                // The lines are found through the Orders_OrderLines relation by name and are those
                // whose DocId equals this row's Id.
                return (OrderLinesRow[])GetChildRows(Table.ChildRelations["Orders_OrderLines"]);
            }
        }

        /// <summary>
        /// Lines of the order documents of the requisition (CD.ManageDocLines).
        /// </summary>
        public class OrderLinesDataTable : TypedTable<OrderLinesRow>
        {
            public OrderLinesDataTable() : base("OrderLines")
            {
                IdColumn = AddColumn("Id", typeof(int));
                // New lines are numbered the same way as orders, -1, -2 and so on, until they are
                // inserted. OrderS_ColumnChanged copies this number into the offer.
                IdColumn.AutoIncrement = true;
                IdColumn.AutoIncrementSeed = -1;
                IdColumn.AutoIncrementStep = -1;
                DocIdColumn = AddColumn("DocId", typeof(int));
                GoodsVsContragentsIdColumn = AddColumn("GoodsVsContragentsId", typeof(int));
                GoodsIdColumn = AddColumn("GoodsId", typeof(int));
                QnttyColumn = AddColumn("Qntty", typeof(int));
                QnttySumColumn = AddColumn("QnttySum", typeof(decimal));
                NoteColumn = AddColumn("Note", typeof(string));
                MDColumn = AddColumn("MD", typeof(DateTime));
                MWColumn = AddColumn("MW", typeof(string));
                // With the primary key on Id, FindById is a lookup through the key's index, and a
                // duplicate Id throws when the row is added.
                PrimaryKey = new DataColumn[] { IdColumn };
            }

            public DataColumn IdColumn { get; private set; }
            public DataColumn DocIdColumn { get; private set; }
            public DataColumn GoodsVsContragentsIdColumn { get; private set; }
            public DataColumn GoodsIdColumn { get; private set; }
            public DataColumn QnttyColumn { get; private set; }
            public DataColumn QnttySumColumn { get; private set; }
            public DataColumn NoteColumn { get; private set; }
            public DataColumn MDColumn { get; private set; }
            public DataColumn MWColumn { get; private set; }

            public OrderLinesRow FindById(int id)
            {
                // Rows.Find depends on the primary key set above and returns null when no row has
                // that Id.
                return (OrderLinesRow)Rows.Find(id);
            }

            public OrderLinesRow NewOrderLinesRow()
            {
                return (OrderLinesRow)NewRow();
            }

            public void AddOrderLinesRow(OrderLinesRow row)
            {
                Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new OrderLinesRow(builder);
            }
        }

        /// <summary>
        /// The suppliers' offers of every goods item, with what this requisition orders of them.
        /// </summary>
        public class OrderSDataTable : TypedTable<OrderSRow>
        {
            internal OrderSDataTable(bool initExpressions) : base("OrderS")
            {
                // No primary key is set, so this table has no Find and SaveOrder scans it. DocId
                // and Id hold the offer's order document and line, and are null while nothing is
                // ordered.
                DocIdColumn = AddColumn("DocId", typeof(int));
                IdColumn = AddColumn("Id", typeof(int));
                GoodsIdColumn = AddColumn("GoodsId", typeof(int));
                GoodsVsContragentsIdColumn = AddColumn("GoodsVsContragentsId", typeof(int));
                SupplierIdColumn = AddColumn("SupplierId", typeof(int));
                SupplierNameColumn = AddColumn("SupplierName", typeof(string));
                BatchNumberColumn = AddColumn("BatchNumber", typeof(string));
                ReadyBeforeColumn = AddColumn("ReadyBefore", typeof(DateTime));
                ReestrPriceColumn = AddColumn("ReestrPrice", typeof(decimal));
                ReestrDateColumn = AddColumn("ReestrDate", typeof(DateTime));
                NDSTaxColumn = AddColumn("NDSTax", typeof(byte));
                PriceColumn = AddColumn("Price", typeof(decimal));
                QnttyColumn = AddColumn("Qntty", typeof(int));
                OrderQnttyColumn = AddColumn("OrderQntty", typeof(int));
                OrderSumColumn = AddColumn("OrderSum", typeof(decimal));
                NoteColumn = AddColumn("Note", typeof(string));
                MDColumn = AddColumn("MD", typeof(DateTime));
                MWColumn = AddColumn("MW", typeof(string));
                // InitExpressions uses these three columns: SupplierQntty and SupplierSum become
                // computed from SupplierIndicator together with OrderQntty and OrderSum.
                SupplierIndicatorColumn = AddColumn("SupplierIndicator", typeof(int));
                SupplierQnttyColumn = AddColumn("SupplierQntty", typeof(int));
                SupplierSumColumn = AddColumn("SupplierSum", typeof(decimal));
            }

            public DataColumn DocIdColumn { get; private set; }
            public DataColumn IdColumn { get; private set; }
            public DataColumn GoodsIdColumn { get; private set; }
            public DataColumn GoodsVsContragentsIdColumn { get; private set; }
            public DataColumn SupplierIdColumn { get; private set; }
            public DataColumn SupplierNameColumn { get; private set; }
            public DataColumn BatchNumberColumn { get; private set; }
            public DataColumn ReadyBeforeColumn { get; private set; }
            public DataColumn ReestrPriceColumn { get; private set; }
            public DataColumn ReestrDateColumn { get; private set; }
            public DataColumn NDSTaxColumn { get; private set; }
            public DataColumn PriceColumn { get; private set; }
            public DataColumn QnttyColumn { get; private set; }
            public DataColumn OrderQnttyColumn { get; private set; }
            public DataColumn OrderSumColumn { get; private set; }
            public DataColumn NoteColumn { get; private set; }
            public DataColumn MDColumn { get; private set; }
            public DataColumn MWColumn { get; private set; }
            public DataColumn SupplierIndicatorColumn { get; private set; }
            public DataColumn SupplierQnttyColumn { get; private set; }
            public DataColumn SupplierSumColumn { get; private set; }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new OrderSRow(builder);
            }
        }

        public class SuppliersDataTable : TypedTable<SuppliersRow>
        {
            public SuppliersDataTable() : base("Suppliers")
            {
                IdColumn = AddColumn("Id", typeof(int));
                NameColumn = AddColumn("Name", typeof(string));
            }

            public DataColumn IdColumn { get; private set; }
            public DataColumn NameColumn { get; private set; }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SuppliersRow(builder);
            }
        }

        /// <summary>
        /// A supplier's price list; its row class stands in the first commit, nothing fills it.
        /// </summary>
        public class PriceListDataTable : TypedTable<PriceListRow>
        {
            public PriceListDataTable() : base("PriceList")
            {
                IdColumn = AddColumn("Id", typeof(int));
                ParsedColumn = AddColumn("Parsed", typeof(bool));
                MandatoryColumn = AddColumn("Mandatory", typeof(bool));
                GNVLSColumn = AddColumn("GNVLS", typeof(bool));
                FullNameColumn = AddColumn("FullName", typeof(string));
                ManufacturerNameColumn = AddColumn("ManufacturerName", typeof(string));
                CountryNameColumn = AddColumn("CountryName", typeof(string));
                BatchNumberColumn = AddColumn("BatchNumber", typeof(string));
                ReadyBeforeColumn = AddColumn("ReadyBefore", typeof(DateTime));
                ReestrPriceColumn = AddColumn("ReestrPrice", typeof(decimal));
                ReestrDateColumn = AddColumn("ReestrDate", typeof(DateTime));
                RetailPackColumn = AddColumn("RetailPack", typeof(int));
                NDSTaxColumn = AddColumn("NDSTax", typeof(byte));
                PriceColumn = AddColumn("Price", typeof(decimal));
                QnttyColumn = AddColumn("Qntty", typeof(int));
            }

            public DataColumn IdColumn { get; private set; }
            public DataColumn ParsedColumn { get; private set; }
            public DataColumn MandatoryColumn { get; private set; }
            public DataColumn GNVLSColumn { get; private set; }
            public DataColumn FullNameColumn { get; private set; }
            public DataColumn ManufacturerNameColumn { get; private set; }
            public DataColumn CountryNameColumn { get; private set; }
            public DataColumn BatchNumberColumn { get; private set; }
            public DataColumn ReadyBeforeColumn { get; private set; }
            public DataColumn ReestrPriceColumn { get; private set; }
            public DataColumn ReestrDateColumn { get; private set; }
            public DataColumn RetailPackColumn { get; private set; }
            public DataColumn NDSTaxColumn { get; private set; }
            public DataColumn PriceColumn { get; private set; }
            public DataColumn QnttyColumn { get; private set; }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PriceListRow(builder);
            }
        }

        /// <summary>
        /// Requisitions (type 13) with their orders to suppliers (type 11) as children.
        /// </summary>
        public class RequisitionsDataTable : TypedTable<RequisitionsRow>
        {
            public RequisitionsDataTable() : base("Requisitions")
            {
                // ParentId and Id feed the Requisitions_Requisitions relation. A type 11 order row
                // points through its ParentId at its requisition, as RequisitionsTableAdapter.Fill
                // loads them.
                ParentIdColumn = AddColumn("ParentId", typeof(int));
                IdColumn = AddColumn("Id", typeof(int));
                DocNumberColumn = AddColumn("DocNumber", typeof(string));
                DocDateColumn = AddColumn("DocDate", typeof(DateTime));
                ShiftDepartmentIdColumn = AddColumn("ShiftDepartmentId", typeof(int));
                ShiftDepartmentNameColumn = AddColumn("ShiftDepartmentName", typeof(string));
                ContragentIdColumn = AddColumn("ContragentId", typeof(int));
                ContragentNameColumn = AddColumn("ContragentName", typeof(string));
                LinesColumn = AddColumn("Lines", typeof(int));
                DocSumColumn = AddColumn("DocSum", typeof(decimal));
                NoteColumn = AddColumn("Note", typeof(string));
                MDColumn = AddColumn("MD", typeof(DateTime));
                MWColumn = AddColumn("MW", typeof(string));
                // Id is the primary key, so FindById works and adding two rows with the same Id
                // throws.
                PrimaryKey = new DataColumn[] { IdColumn };
            }

            public DataColumn ParentIdColumn { get; private set; }
            public DataColumn IdColumn { get; private set; }
            public DataColumn DocNumberColumn { get; private set; }
            public DataColumn DocDateColumn { get; private set; }
            public DataColumn ShiftDepartmentIdColumn { get; private set; }
            public DataColumn ShiftDepartmentNameColumn { get; private set; }
            public DataColumn ContragentIdColumn { get; private set; }
            public DataColumn ContragentNameColumn { get; private set; }
            public DataColumn LinesColumn { get; private set; }
            public DataColumn DocSumColumn { get; private set; }
            public DataColumn NoteColumn { get; private set; }
            public DataColumn MDColumn { get; private set; }
            public DataColumn MWColumn { get; private set; }

            public RequisitionsRow FindById(int id)
            {
                // Because the table holds both requisitions and their orders, this can return
                // either kind of row, or null when no row has this Id.
                return (RequisitionsRow)Rows.Find(id);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new RequisitionsRow(builder);
            }
        }

        public class DepartmentsDataTable : TypedTable<DepartmentsRow>
        {
            public DepartmentsDataTable() : base("Departments")
            {
                IdColumn = AddColumn("Id", typeof(int));
                NameColumn = AddColumn("Name", typeof(string));
            }

            public DataColumn IdColumn { get; private set; }
            public DataColumn NameColumn { get; private set; }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DepartmentsRow(builder);
            }
        }

        /// <summary>
        /// The stock of every goods item per department.
        /// </summary>
        public class OrderRDataTable : TypedTable<OrderRRow>
        {
            internal OrderRDataTable(bool initExpressions) : base("OrderR")
            {
                // No primary key is set. OrderRTableAdapter.Fill groups its query so that it
                // yields one row per goods and department pair.
                GoodsIdColumn = AddColumn("GoodsId", typeof(int));
                DepartmentIdColumn = AddColumn("DepartmentId", typeof(int));
                RestQnttyColumn = AddColumn("RestQntty", typeof(int));
                // The adapter does not select DepartmentQntty; InitExpressions computes it from
                // DepartmentId and RestQntty.
                DepartmentQnttyColumn = AddColumn("DepartmentQntty", typeof(int));
            }

            public DataColumn GoodsIdColumn { get; private set; }
            public DataColumn DepartmentIdColumn { get; private set; }
            public DataColumn RestQnttyColumn { get; private set; }
            public DataColumn DepartmentQnttyColumn { get; private set; }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new OrderRRow(builder);
            }
        }

        /// <summary>
        /// Order lines with their supplier; its row class stands in the first commit, nothing
        /// fills it.
        /// </summary>
        public class ManageDocLinesDataTable : TypedTable<ManageDocLinesRow>
        {
            public ManageDocLinesDataTable() : base("ManageDocLines")
            {
                IdColumn = AddColumn("Id", typeof(int));
                DocIdColumn = AddColumn("DocId", typeof(int));
                GoodsVsContragentsIdColumn = AddColumn("GoodsVsContragentsId", typeof(int));
                GoodsIdColumn = AddColumn("GoodsId", typeof(int));
                QnttyColumn = AddColumn("Qntty", typeof(int));
                QnttySumColumn = AddColumn("QnttySum", typeof(decimal));
                NoteColumn = AddColumn("Note", typeof(string));
                MDColumn = AddColumn("MD", typeof(DateTime));
                MWColumn = AddColumn("MW", typeof(string));
                ShortNameColumn = AddColumn("ShortName", typeof(string));
                FullNameColumn = AddColumn("FullName", typeof(string));
                ContragentIdColumn = AddColumn("ContragentId", typeof(int));
            }

            public DataColumn IdColumn { get; private set; }
            public DataColumn DocIdColumn { get; private set; }
            public DataColumn GoodsVsContragentsIdColumn { get; private set; }
            public DataColumn GoodsIdColumn { get; private set; }
            public DataColumn QnttyColumn { get; private set; }
            public DataColumn QnttySumColumn { get; private set; }
            public DataColumn NoteColumn { get; private set; }
            public DataColumn MDColumn { get; private set; }
            public DataColumn MWColumn { get; private set; }
            public DataColumn ShortNameColumn { get; private set; }
            public DataColumn FullNameColumn { get; private set; }
            public DataColumn ContragentIdColumn { get; private set; }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ManageDocLinesRow(builder);
            }
        }

        /// <summary>
        /// Contragents; its row class stands in the first commit, nothing fills it.
        /// </summary>
        public class ContragentsDataTable : TypedTable<ContragentsRow>
        {
            public ContragentsDataTable() : base("Contragents")
            {
                IdColumn = AddColumn("Id", typeof(int));
                NameColumn = AddColumn("Name", typeof(string));
                ShortNameColumn = AddColumn("ShortName", typeof(string));
            }

            public DataColumn IdColumn { get; private set; }
            public DataColumn NameColumn { get; private set; }
            public DataColumn ShortNameColumn { get; private set; }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ContragentsRow(builder);
            }
        }

        /// <summary>
        /// Departments with nullable columns; its row class stands in the first commit, nothing
        /// fills it.
        /// </summary>
        public class Departments2008DataTable : TypedTable<Departments2008Row>
        {
            public Departments2008DataTable() : base("Departments2008")
            {
                IdColumn = AddColumn("Id", typeof(int));
                NameColumn = AddColumn("Name", typeof(string));
            }

            public DataColumn IdColumn { get; private set; }
            public DataColumn NameColumn { get; private set; }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new Departments2008Row(builder);
            }
        }

        /// <summary>
        /// The needs that dbo.CalcZakaz computes, one row per department and goods item.
        /// </summary>
        public class OrderDetailDataTable : TypedTable<OrderDetailRow>
        {
            internal OrderDetailDataTable(bool initExpressions) : base("OrderDetail")
            {
                DepartmentIdColumn = AddColumn("DepartmentId", typeof(int));
                GoodsIdColumn = AddColumn("GoodsId", typeof(int));
                TtlSaleQnttyColumn = AddColumn("TtlSaleQntty", typeof(int));
                TtlSaleSumColumn = AddColumn("TtlSaleSum", typeof(decimal));
                TtlSaleDayCountColumn = AddColumn("TtlSaleDayCount", typeof(int));
                TtlFullDaysColumn = AddColumn("TtlFullDays", typeof(int));
                AvgSalePriceColumn = AddColumn("AvgSalePrice", typeof(decimal));
                UslSaleDayUhodColumn = AddColumn("UslSaleDayUhod", typeof(float));
                UslSaleDispColumn = AddColumn("UslSaleDisp", typeof(float));
                UslAvgSalePriceColumn = AddColumn("UslAvgSalePrice", typeof(float));
                UslSaleQnttyColumn = AddColumn("UslSaleQntty", typeof(int));
                UslSaleSumColumn = AddColumn("UslSaleSum", typeof(decimal));
                UslSaleDayCountColumn = AddColumn("UslSaleDayCount", typeof(int));
                PeekDayUhodColumn = AddColumn("PeekDayUhod", typeof(float));
                PeekDispColumn = AddColumn("PeekDisp", typeof(float));
                PeekSaleQnttyColumn = AddColumn("PeekSaleQntty", typeof(int));
                PeekSaleSumColumn = AddColumn("PeekSaleSum", typeof(decimal));
                PeekSaleDayCountColumn = AddColumn("PeekSaleDayCount", typeof(int));
                PeekCountColumn = AddColumn("PeekCount", typeof(int));
                ManualCalcColumn = AddColumn("ManualCalc", typeof(bool));
                OrdinaryCalcColumn = AddColumn("OrdinaryCalc", typeof(bool));
                ZVColumn = AddColumn("ZV", typeof(float));
                ZOColumn = AddColumn("ZO", typeof(float));
                TtlRestColumn = AddColumn("TtlRest", typeof(int));
                ZUColumn = AddColumn("ZU", typeof(int));
                DaysForCalcColumn = AddColumn("DaysForCalc", typeof(int));
                RemainderColumn = AddColumn("Remainder", typeof(int));
                DeltaQnttyColumn = AddColumn("DeltaQntty", typeof(int));
                ZURoundedColumn = AddColumn("ZURounded", typeof(int));
                GoodsNameColumn = AddColumn("GoodsName", typeof(string));
                // InitExpressions turns UslAvgSaleDayQntty and TtlRoundedSum into computed
                // columns.
                UslAvgSaleDayQnttyColumn = AddColumn("UslAvgSaleDayQntty", typeof(float));
                TtlRoundedSumColumn = AddColumn("TtlRoundedSum", typeof(decimal));
                GoodsPackQnttyColumn = AddColumn("GoodsPackQntty", typeof(int));
                GoodsCategoryIdColumn = AddColumn("GoodsCategoryId", typeof(int));
                GoodsAssortmentIdColumn = AddColumn("GoodsAssortmentId", typeof(string));
                // The key has two columns, department first and then goods. Only the pair has to
                // be unique, so one goods item can appear once for each department.
                PrimaryKey = new DataColumn[] { DepartmentIdColumn, GoodsIdColumn };
            }

            public DataColumn DepartmentIdColumn { get; private set; }
            public DataColumn GoodsIdColumn { get; private set; }
            public DataColumn TtlSaleQnttyColumn { get; private set; }
            public DataColumn TtlSaleSumColumn { get; private set; }
            public DataColumn TtlSaleDayCountColumn { get; private set; }
            public DataColumn TtlFullDaysColumn { get; private set; }
            public DataColumn AvgSalePriceColumn { get; private set; }
            public DataColumn UslSaleDayUhodColumn { get; private set; }
            public DataColumn UslSaleDispColumn { get; private set; }
            public DataColumn UslAvgSalePriceColumn { get; private set; }
            public DataColumn UslSaleQnttyColumn { get; private set; }
            public DataColumn UslSaleSumColumn { get; private set; }
            public DataColumn UslSaleDayCountColumn { get; private set; }
            public DataColumn PeekDayUhodColumn { get; private set; }
            public DataColumn PeekDispColumn { get; private set; }
            public DataColumn PeekSaleQnttyColumn { get; private set; }
            public DataColumn PeekSaleSumColumn { get; private set; }
            public DataColumn PeekSaleDayCountColumn { get; private set; }
            public DataColumn PeekCountColumn { get; private set; }
            public DataColumn ManualCalcColumn { get; private set; }
            public DataColumn OrdinaryCalcColumn { get; private set; }
            public DataColumn ZVColumn { get; private set; }
            public DataColumn ZOColumn { get; private set; }
            public DataColumn TtlRestColumn { get; private set; }
            public DataColumn ZUColumn { get; private set; }
            public DataColumn DaysForCalcColumn { get; private set; }
            public DataColumn RemainderColumn { get; private set; }
            public DataColumn DeltaQnttyColumn { get; private set; }
            public DataColumn ZURoundedColumn { get; private set; }
            public DataColumn GoodsNameColumn { get; private set; }
            public DataColumn UslAvgSaleDayQnttyColumn { get; private set; }
            public DataColumn TtlRoundedSumColumn { get; private set; }
            public DataColumn GoodsPackQnttyColumn { get; private set; }
            public DataColumn GoodsCategoryIdColumn { get; private set; }
            public DataColumn GoodsAssortmentIdColumn { get; private set; }

            public OrderDetailRow FindByDepartmentIdGoodsId(int departmentId, int goodsId)
            {
                // Values are passed in key order, department then goods. Example:
                // FindByDepartmentIdGoodsId(3, 120) returns the row with DepartmentId 3 and
                // GoodsId 120, or null when there is none.
                return (OrderDetailRow)Rows.Find(new object[] { departmentId, goodsId });
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new OrderDetailRow(builder);
            }
        }

        /// <summary>
        /// This is the signature of the four typed SupplierAllocation events.
        /// </summary>
        public delegate void SupplierAllocationRowChangeEventHandler(object sender, SupplierAllocationRowChangeEvent e);

        /// <summary>
        /// Carries the typed row and the DataRowAction from DataRowChangeEventArgs to the typed
        /// handlers.
        /// </summary>
        public class SupplierAllocationRowChangeEvent : EventArgs
        {
            public SupplierAllocationRowChangeEvent(SupplierAllocationRow row, DataRowAction action)
            {
                Row = row;
                Action = action;
            }

            public SupplierAllocationRow Row { get; private set; }
            public DataRowAction Action { get; private set; }
        }
    }
}

namespace GarlaTo.DataSets.waybillsDataTableAdapters
{
    using System;
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// Writes the Added, Modified and Deleted rows it is given, one statement a row: an insert
    /// gives the row its new Id, an update or delete finds the row by its original Id and MD
    /// (changed by nobody since it was read). MD and MW of a written row are now and the login.
    /// </summary>
    public abstract class RowsTableAdapter : TableAdapter
    {
        /// <summary>
        /// Ends with a select of the new Id.
        /// </summary>
        protected abstract string InsertText { get; }

        /// <summary>
        /// @Original_Id and @Original_MD pick the row.
        /// </summary>
        protected abstract string UpdateText { get; }

        protected abstract string DeleteText { get; }

        /// <summary>
        /// The row's current values, @MD and @MW among them.
        /// </summary>
        protected abstract SqlParameter[] Values(DataRow row);

        /// <summary>
        /// Each row is written and accepted before the next one. Pass only Added, Modified or
        /// Deleted rows, because any other state takes the update branch.
        /// </summary>
        public int Update(params DataRow[] dataRows)
        {
            foreach (DataRow row in dataRows)
            {
                DateTime now = DateTime.Now;
                // A deleted row has no current values to write, so MD and MW are set only on the
                // other rows.
                if (row.RowState != DataRowState.Deleted)
                {
                    // MD is cut to whole seconds. Example: at 10:15:42.735 there are 7,350,000
                    // ticks past the second, so MD becomes 10:15:42.000. A SQL datetime parameter
                    // keeps whole seconds exactly, so the MD kept in the row equals the stored one
                    // and the next MD = @Original_MD test can match.
                    row["MD"] = now.AddTicks(-(now.Ticks % TimeSpan.TicksPerSecond));
                    row["MW"] = FirstForm.Login;
                }
                // An insert stores the result of InsertText's final select as the row's Id. In
                // Orders, that change cascades to the lines' DocId.
                if (row.RowState == DataRowState.Added)
                    row["Id"] = Scalar(Command(InsertText, CommandType.Text, Values(row)));
                else
                {
                    // A delete passes no Values, since the current version of a deleted row cannot
                    // be read.
                    SqlCommand command = row.RowState == DataRowState.Deleted ?
                        Command(DeleteText, CommandType.Text) : Command(UpdateText, CommandType.Text, Values(row));
                    // Original values are used in both cases: a deleted row has only its original
                    // version, and a modified row's current MD was just overwritten above.
                    command.Parameters.Add(Parameter("@Original_Id", SqlDbType.Int, row["Id", DataRowVersion.Original]));
                    command.Parameters.Add(Parameter("@Original_MD", SqlDbType.DateTime, row["MD", DataRowVersion.Original]));
                    // A result other than 1 stops the loop with a DBConcurrencyException that
                    // names this row. Rows earlier in the array stay written and accepted; this
                    // row and the ones after it keep their pending state.
                    if (Execute(command) != 1)
                        throw new DBConcurrencyException(Properties.Resources.strRowChanged, null, new DataRow[] { row });
                }
                // Accepting makes the current values the original ones, so the new MD becomes the
                // @Original_MD of the next update. A deleted row is removed from its table by this
                // call.
                row.AcceptChanges();
            }
            // Returns the number of rows passed in, not a count from the database. An empty array
            // writes nothing and returns 0.
            return dataRows.Length;
        }
    }

    public partial class OrderMTableAdapter : TableAdapter
    {
        public int Fill(waybillsData.OrderMDataTable dataTable)
        {
            // Loads only goods not marked ToDelete that also have rows in dbo.vwGoodsDetailed and
            // CA.Assortment, sorted by full name; the assortment's ReferentPrice arrives as
            // NormativePrice. Columns not selected here, such as NeedQntty and MyCount, stay null.
            return Fill(dataTable, Command(@"SELECT g.Id, v.FullName, v.ManufacturerName, v.CountryName, g.RetailPack,
    a.ReferentPrice AS NormativePrice, g.DefekturaAggregate, g.AssortmentId
FROM CA.Goods AS g
    INNER JOIN dbo.vwGoodsDetailed AS v ON v.Id = g.Id
    INNER JOIN CA.Assortment AS a ON a.Id = g.AssortmentId
WHERE g.ToDelete = 0
ORDER BY v.FullName", CommandType.Text));
        }
    }

    public partial class OrderRTableAdapter : TableAdapter
    {
        public int Fill(waybillsData.OrderRDataTable dataTable)
        {
            // Adds up the remaining quantity of every party per goods item and department.
            // Example: two parties of goods 5 in department 0 holding 3 and 9 give one row with
            // RestQntty 12, which OrderM.RestQntty then shows.
            return Fill(dataTable, Command(@"SELECT p.GoodsId, p.DepartmentId, SUM(p.RestQntty) AS RestQntty
FROM CD.Parties AS p INNER JOIN CA.Goods AS g ON g.Id = p.GoodsId
WHERE g.ToDelete = 0
GROUP BY p.GoodsId, p.DepartmentId", CommandType.Text));
        }
    }

    public partial class OrderSTableAdapter : TableAdapter
    {
        /// <summary>
        /// Every offer of the suppliers' price lists, with the line that orders it for the
        /// requisition, if any.
        /// </summary>
        public int Fill(waybillsData.OrderSDataTable dataTable, int requisitionId)
        {
            // The left join keeps every offer. An offer without a line in this requisition's type
            // 11 documents gets null DocId, Id, OrderQntty, OrderSum, Note, MD and MW. Lines are
            // matched to offers by GoodsVsContragentsId, and offers come sorted by goods, then by
            // price from lowest.
            return Fill(dataTable, Command(@"SELECT m.DocId, m.Id, p.GoodsId, p.GoodsVsContragentsId, p.ContragentId AS SupplierId,
    c.Name AS SupplierName, p.BatchNumber, p.ReadyBefore, p.ReestrPrice, p.ReestrDate, p.NDSTax, p.Price, p.Qntty,
    m.Qntty AS OrderQntty, m.QnttySum AS OrderSum, m.Note, m.MD, m.MW
FROM PR.PriceLinesParsed AS p
    INNER JOIN CA.Contragents AS c ON c.Id = p.ContragentId AND c.IsSeller = 1
    INNER JOIN CA.Goods AS g ON g.Id = p.GoodsId AND g.ToDelete = 0
    LEFT OUTER JOIN (SELECT l.Id, l.DocId, l.GoodsVsContragentsId, l.Qntty, l.QnttySum, l.Note, l.MD, l.MW
        FROM CD.ManageDocLines AS l INNER JOIN CA.Documents AS d ON d.Id = l.DocId
        WHERE d.DocTypeId = 11 AND d.ParentId = @RequisitionId) AS m ON m.GoodsVsContragentsId = p.GoodsVsContragentsId
ORDER BY p.GoodsId, p.Price", CommandType.Text, Parameter("@RequisitionId", SqlDbType.Int, requisitionId)));
        }
    }

    /// <summary>
    /// The order documents (type 11) of a requisition.
    /// </summary>
    public partial class OrdersTableAdapter : RowsTableAdapter
    {
        public int Fill(waybillsData.OrdersDataTable dataTable, int requisitionId)
        {
            // Loads the type 11 documents whose ParentId is the given requisition; SupplierOrder
            // finds and reuses these.
            return Fill(dataTable, Command(@"SELECT Id, ParentId, DocNumber, DocDate, DepartmentId, ContragentId, Note, MD, MW
FROM CA.Documents WHERE DocTypeId = 11 AND ParentId = @RequisitionId", CommandType.Text,
                Parameter("@RequisitionId", SqlDbType.Int, requisitionId)));
        }

        protected override string InsertText
        {
            get
            {
                // DocTypeId is fixed to 11 in the text. SCOPE_IDENTITY gives the identity created
                // by this insert, cast to int so it can be used as the row's new Id.
                return @"INSERT INTO CA.Documents (DocTypeId, DocNumber, DocDate, ParentId, DepartmentId, ContragentId, Note, MD, MW)
VALUES (11, @DocNumber, @DocDate, @ParentId, @DepartmentId, @ContragentId, @Note, @MD, @MW);
SELECT CAST(SCOPE_IDENTITY() AS int)";
            }
        }

        protected override string UpdateText
        {
            get
            {
                // Only department, supplier, note, MD and MW are updated; DocNumber, DocDate and
                // ParentId keep the values they were inserted with.
                return @"UPDATE CA.Documents SET DepartmentId = @DepartmentId, ContragentId = @ContragentId, Note = @Note, MD = @MD, MW = @MW
WHERE Id = @Original_Id AND MD = @Original_MD";
            }
        }

        protected override string DeleteText
        {
            get { return "DELETE FROM CA.Documents WHERE Id = @Original_Id AND MD = @Original_MD"; }
        }

        protected override SqlParameter[] Values(DataRow row)
        {
            // All eight parameters are built for both insert and update, although the update text
            // uses only some of them.
            return new SqlParameter[] {
                Parameter("@DocNumber", SqlDbType.VarChar, row["DocNumber"]),
                Parameter("@DocDate", SqlDbType.DateTime, row["DocDate"]),
                Parameter("@ParentId", SqlDbType.Int, row["ParentId"]),
                Parameter("@DepartmentId", SqlDbType.Int, row["DepartmentId"]),
                Parameter("@ContragentId", SqlDbType.Int, row["ContragentId"]),
                Parameter("@Note", SqlDbType.VarChar, row["Note"]),
                Parameter("@MD", SqlDbType.DateTime, row["MD"]),
                Parameter("@MW", SqlDbType.VarChar, row["MW"]) };
        }
    }

    /// <summary>
    /// The lines (CD.ManageDocLines) of the order documents of a requisition.
    /// </summary>
    public partial class OrderLinesTableAdapter : RowsTableAdapter
    {
        public int Fill(waybillsData.OrderLinesDataTable dataTable, int requisitionId)
        {
            // Loads the same documents as OrdersTableAdapter.Fill, joined to their lines, so every
            // loaded line has its order row present.
            return Fill(dataTable, Command(@"SELECT l.Id, l.DocId, l.GoodsVsContragentsId, l.GoodsId, l.Qntty, l.QnttySum, l.Note, l.MD, l.MW
FROM CD.ManageDocLines AS l INNER JOIN CA.Documents AS d ON d.Id = l.DocId
WHERE d.DocTypeId = 11 AND d.ParentId = @RequisitionId", CommandType.Text,
                Parameter("@RequisitionId", SqlDbType.Int, requisitionId)));
        }

        protected override string InsertText
        {
            get
            {
                return @"INSERT INTO CD.ManageDocLines (DocId, GoodsVsContragentsId, GoodsId, Qntty, QnttySum, Note, MD, MW)
VALUES (@DocId, @GoodsVsContragentsId, @GoodsId, @Qntty, @QnttySum, @Note, @MD, @MW);
SELECT CAST(SCOPE_IDENTITY() AS int)";
            }
        }

        protected override string UpdateText
        {
            get
            {
                // DocId, GoodsVsContragentsId and GoodsId are not updated, so once a line is
                // inserted it stays with its document and its offer.
                return @"UPDATE CD.ManageDocLines SET Qntty = @Qntty, QnttySum = @QnttySum, Note = @Note, MD = @MD, MW = @MW
WHERE Id = @Original_Id AND MD = @Original_MD";
            }
        }

        protected override string DeleteText
        {
            get { return "DELETE FROM CD.ManageDocLines WHERE Id = @Original_Id AND MD = @Original_MD"; }
        }

        protected override SqlParameter[] Values(DataRow row)
        {
            return new SqlParameter[] {
                Parameter("@DocId", SqlDbType.Int, row["DocId"]),
                Parameter("@GoodsVsContragentsId", SqlDbType.Int, row["GoodsVsContragentsId"]),
                Parameter("@GoodsId", SqlDbType.Int, row["GoodsId"]),
                Parameter("@Qntty", SqlDbType.Int, row["Qntty"]),
                Parameter("@QnttySum", SqlDbType.Decimal, row["QnttySum"]),
                Parameter("@Note", SqlDbType.VarChar, row["Note"]),
                Parameter("@MD", SqlDbType.DateTime, row["MD"]),
                Parameter("@MW", SqlDbType.VarChar, row["MW"]) };
        }
    }

    public partial class DepartmentsTableAdapter : TableAdapter
    {
        public int Fill(waybillsData.DepartmentsDataTable dataTable)
        {
            return Fill(dataTable, Command("SELECT Id, Name FROM CO.Departments ORDER BY Name", CommandType.Text));
        }
    }

    /// <summary>
    /// The contragents that sell to the pharmacy.
    /// </summary>
    public partial class SuppliersTableAdapter : TableAdapter
    {
        public int Fill(waybillsData.SuppliersDataTable dataTable)
        {
            // This uses the same IsSeller = 1 filter as OrderSTableAdapter.Fill, so every supplier
            // of a loaded offer appears in this list.
            return Fill(dataTable, Command("SELECT Id, Name FROM CA.Contragents WHERE IsSeller = 1 ORDER BY Name", CommandType.Text));
        }
    }

    /// <summary>
    /// Requisitions (type 13) and, as their children, their orders to suppliers (type 11), with
    /// the count and sum of the order lines.
    /// </summary>
    public partial class RequisitionsTableAdapter : RowsTableAdapter
    {
        public int Fill(waybillsData.RequisitionsDataTable dataTable)
        {
            return Fill(dataTable, Command(@"SELECT d.ParentId, d.Id, d.DocNumber, d.DocDate, d.ShiftDepartmentId, dep.Name AS ShiftDepartmentName,
    d.ContragentId, c.Name AS ContragentName,
    (SELECT COUNT(*) FROM CD.ManageDocLines AS l INNER JOIN CA.Documents AS o ON o.Id = l.DocId
        WHERE o.Id = d.Id OR (o.ParentId = d.Id AND o.DocTypeId = 11)) AS Lines,
    (SELECT SUM(l.QnttySum) FROM CD.ManageDocLines AS l INNER JOIN CA.Documents AS o ON o.Id = l.DocId
        WHERE o.Id = d.Id OR (o.ParentId = d.Id AND o.DocTypeId = 11)) AS DocSum,
    d.Note, d.MD, d.MW
FROM CA.Documents AS d
    LEFT OUTER JOIN CO.Departments AS dep ON dep.Id = d.ShiftDepartmentId
    LEFT OUTER JOIN CA.Contragents AS c ON c.Id = d.ContragentId
WHERE d.DocTypeId = 13 OR (d.DocTypeId = 11 AND d.ParentId IN (SELECT r.Id FROM CA.Documents AS r WHERE r.DocTypeId = 13))
ORDER BY d.DocTypeId DESC, d.DocDate, d.Id", CommandType.Text));
        }

        /// <summary>
        /// A new requisition of today for a department, with the next number; its Id.
        /// </summary>
        public int Insert(int shiftDepartmentId, string note)
        {
            // The scalar result is cast to int and returned. The requisition is not added to any
            // table here.
            return (int)Scalar(Command("dbo.RequisitionInsert", CommandType.StoredProcedure,
                Parameter("@ShiftDepartmentId", SqlDbType.Int, shiftDepartmentId),
                Parameter("@Note", SqlDbType.VarChar, note),
                Parameter("@MW", SqlDbType.VarChar, FirstForm.Login)));
        }

        /// <summary>
        /// Deletes a requisition with its orders, if nobody has changed it since it was read.
        /// </summary>
        public int Delete(int original_Id, DateTime original_MD)
        {
            // Returns the result of Execute. The original Id and MD are passed just as the update
            // passes them.
            return Execute(Command("dbo.RequisitionDelete", CommandType.StoredProcedure,
                Parameter("@Original_Id", SqlDbType.Int, original_Id),
                Parameter("@Original_MD", SqlDbType.DateTime, original_MD)));
        }

        protected override string InsertText
        {
            // Requisitions are inserted and deleted through Insert and Delete above.
            // RowsTableAdapter.Update therefore works only for Modified requisition rows; an Added
            // or Deleted row throws here.
            get { throw new NotSupportedException(); }
        }

        protected override string UpdateText
        {
            get
            {
                return @"UPDATE CA.Documents SET ShiftDepartmentId = @ShiftDepartmentId, Note = @Note, MD = @MD, MW = @MW
WHERE Id = @Original_Id AND MD = @Original_MD";
            }
        }

        protected override string DeleteText
        {
            get { throw new NotSupportedException(); }
        }

        protected override SqlParameter[] Values(DataRow row)
        {
            return new SqlParameter[] {
                Parameter("@ShiftDepartmentId", SqlDbType.Int, row["ShiftDepartmentId"]),
                Parameter("@Note", SqlDbType.VarChar, row["Note"]),
                Parameter("@MD", SqlDbType.DateTime, row["MD"]),
                Parameter("@MW", SqlDbType.VarChar, row["MW"]) };
        }
    }
}
