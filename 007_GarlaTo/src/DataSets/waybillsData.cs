namespace GarlaTo.DataSets {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class waybillsData : global::System.Data.DataSet {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "waybillsData";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/waybillsData.xsd";
            // All three foreign keys are checked on every change, so a child row whose key has no
            // parent row makes the add or load throw.
            this.EnforceConstraints = true;
            // The serialized form carries the full schema along with the data.
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // Every table is added before any constraint or relation is built, because both need
            // columns from tables already in this DataSet.
            this.tableOrderM = new OrderMDataTable(false);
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
            global::System.Data.ForeignKeyConstraint fkc;
            // Deleting an Orders row deletes its OrderLines, and changing Orders.Id rewrites their
            // DocId.
            fkc = new global::System.Data.ForeignKeyConstraint("Orders_OrderLines", new global::System.Data.DataColumn[] {
                        this.tableOrders.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableOrderLines.DocIdColumn});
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
            this.tableOrderS.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            // Same rules as the OrderS constraint: a delete cascades to OrderR rows, while
            // changing OrderM.Id with OrderR children present fails.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_OrderM_OrderR", new global::System.Data.DataColumn[] {
                        this.tableOrderM.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableOrderR.GoodsIdColumn});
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
            waybillsData ds = new waybillsData();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
            if (xs.Contains(dsSchema.TargetNamespace)) {
                global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                try {
                    global::System.Xml.Schema.XmlSchema schema = null;
                    dsSchema.Write(s1);
                    for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                        schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                        s2.SetLength(0);
                        schema.Write(s2);
                        // Equal length is checked first, since schemas of different size cannot
                        // match and the byte loop can then be skipped.
                        if ((s1.Length == s2.Length)) {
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
                                return type;
                            }
                        }
                    }
                }
                finally {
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
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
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
                rowSupplierAllocationRow.ItemArray = columnValuesArray;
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
                return ((SupplierAllocationRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SupplierAllocationRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(SupplierAllocationRow);
            }
            
            /// <summary>
            /// The base handler runs first, then the typed event gets the same row cast to
            /// SupplierAllocationRow. The three handlers below follow the same order.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.SupplierAllocationRowChanged != null)) {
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
