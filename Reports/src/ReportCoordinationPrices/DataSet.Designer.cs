namespace Reports.ReportCoordinationPrices {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("DataSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public class DataSet : System.Data.DataSet {
        
        private InfoDataTable tableInfo;

        private DataDataTable tableData;

        private System.Data.SchemaSerializationMode _schemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DataSet() {
            this.BeginInit();
            this.InitClass();
            System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler1;
            base.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected DataSet(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((this.DetermineSchemaSerializationMode(info, context) == System.Data.SchemaSerializationMode.IncludeSchema)) {
                System.Data.DataSet ds = new System.Data.DataSet();
                ds.ReadXmlSchema(new System.Xml.XmlTextReader(new System.IO.StringReader(strSchema)));
                if ((ds.Tables["Info"] != null)) {
                    base.Tables.Add(new InfoDataTable(ds.Tables["Info"]));
                }
                if ((ds.Tables["Data"] != null)) {
                    base.Tables.Add(new DataDataTable(ds.Tables["Data"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXmlSchema(new System.Xml.XmlTextReader(new System.IO.StringReader(strSchema)));
            }
            this.GetSerializationData(info, context);
            System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public InfoDataTable Info {
            get {
                return this.tableInfo;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DataDataTable Data {
            get {
                return this.tableData;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override System.Data.SchemaSerializationMode SchemaSerializationMode {
            get {
                return this._schemaSerializationMode;
            }
            set {
                this._schemaSerializationMode = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override System.Data.DataSet Clone() {
            DataSet cln = ((DataSet)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == System.Data.SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                System.Data.DataSet ds = new System.Data.DataSet();
                ds.ReadXml(reader);
                if ((ds.Tables["Info"] != null)) {
                    base.Tables.Add(new InfoDataTable(ds.Tables["Info"]));
                }
                if ((ds.Tables["Data"] != null)) {
                    base.Tables.Add(new DataDataTable(ds.Tables["Data"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            this.WriteXmlSchema(new System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return System.Xml.Schema.XmlSchema.Read(new System.Xml.XmlTextReader(stream), null);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableInfo = ((InfoDataTable)(base.Tables["Info"]));
            if ((initTable == true)) {
                if ((this.tableInfo != null)) {
                    this.tableInfo.InitVars();
                }
            }
            this.tableData = ((DataDataTable)(base.Tables["Data"]));
            if ((initTable == true)) {
                if ((this.tableData != null)) {
                    this.tableData.InitVars();
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "DataSet";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DataSet.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableInfo = new InfoDataTable();
            base.Tables.Add(this.tableInfo);
            this.tableData = new DataDataTable();
            base.Tables.Add(this.tableData);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeInfo() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeData() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(System.Xml.Schema.XmlSchemaSet xs) {
            DataSet ds = new DataSet();
            System.Xml.Schema.XmlSchemaComplexType type = new System.Xml.Schema.XmlSchemaComplexType();
            System.Xml.Schema.XmlSchemaSequence sequence = new System.Xml.Schema.XmlSchemaSequence();
            xs.Add(ds.GetSchemaSerializable());
            System.Xml.Schema.XmlSchemaAny any = new System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            return type;
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.Serializable()]
        public class InfoDataTable : System.Data.DataTable, System.Collections.IEnumerable {

            private System.Data.DataColumn columnDocNum;
            
            private System.Data.DataColumn columnDocDate;
            
            private System.Data.DataColumn columnSellerName;

            private System.Data.DataColumn columnSellerINN;
            
            private System.Data.DataColumn columnAptekaName;
            
            private System.Data.DataColumn columnAptekaINN;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InfoDataTable() {
                this.TableName = "Info";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal InfoDataTable(System.Data.DataTable table) {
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

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected InfoDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn DocNumColumn {
                get {
                    return this.columnDocNum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn DocDateColumn {
                get {
                    return this.columnDocDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn SellerNameColumn {
                get {
                    return this.columnSellerName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn SellerINNColumn {
                get {
                    return this.columnSellerINN;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn AptekaNameColumn {
                get {
                    return this.columnAptekaName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn AptekaINNColumn {
                get {
                    return this.columnAptekaINN;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InfoRow this[int index] {
                get {
                    return ((InfoRow)(this.Rows[index]));
                }
            }

            public event InfoRowChangeEventHandler InfoRowChanging;
            
            public event InfoRowChangeEventHandler InfoRowChanged;
            
            public event InfoRowChangeEventHandler InfoRowDeleting;
            
            public event InfoRowChangeEventHandler InfoRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddInfoRow(InfoRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InfoRow AddInfoRow(string DocNum, System.DateTime DocDate, string SellerName, string SellerINN, string AptekaName, string AptekaINN) {
                InfoRow rowInfoRow = ((InfoRow)(this.NewRow()));
                rowInfoRow.ItemArray = new object[] {
                        DocNum,
                        DocDate,
                        SellerName,
                        SellerINN,
                        AptekaName,
                        AptekaINN};
                this.Rows.Add(rowInfoRow);
                return rowInfoRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override System.Data.DataTable Clone() {
                InfoDataTable cln = ((InfoDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Data.DataTable CreateInstance() {
                return new InfoDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDocNum = base.Columns["DocNum"];
                this.columnDocDate = base.Columns["DocDate"];
                this.columnSellerName = base.Columns["SellerName"];
                this.columnSellerINN = base.Columns["SellerINN"];
                this.columnAptekaName = base.Columns["AptekaName"];
                this.columnAptekaINN = base.Columns["AptekaINN"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDocNum = new System.Data.DataColumn("DocNum", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDocNum);
                this.columnDocDate = new System.Data.DataColumn("DocDate", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDocDate);
                this.columnSellerName = new System.Data.DataColumn("SellerName", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnSellerName);
                this.columnSellerINN = new System.Data.DataColumn("SellerINN", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnSellerINN);
                this.columnAptekaName = new System.Data.DataColumn("AptekaName", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAptekaName);
                this.columnAptekaINN = new System.Data.DataColumn("AptekaINN", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAptekaINN);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InfoRow NewInfoRow() {
                return ((InfoRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new InfoRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(InfoRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.InfoRowChanged != null)) {
                    this.InfoRowChanged(this, new InfoRowChangeEvent(((InfoRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.InfoRowChanging != null)) {
                    this.InfoRowChanging(this, new InfoRowChangeEvent(((InfoRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.InfoRowDeleted != null)) {
                    this.InfoRowDeleted(this, new InfoRowChangeEvent(((InfoRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.InfoRowDeleting != null)) {
                    this.InfoRowDeleting(this, new InfoRowChangeEvent(((InfoRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveInfoRow(InfoRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(System.Xml.Schema.XmlSchemaSet xs) {
                System.Xml.Schema.XmlSchemaComplexType type = new System.Xml.Schema.XmlSchemaComplexType();
                System.Xml.Schema.XmlSchemaSequence sequence = new System.Xml.Schema.XmlSchemaSequence();
                DataSet ds = new DataSet();
                xs.Add(ds.GetSchemaSerializable());
                System.Xml.Schema.XmlSchemaAny any1 = new System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                System.Xml.Schema.XmlSchemaAny any2 = new System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                System.Xml.Schema.XmlSchemaAttribute attribute1 = new System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                System.Xml.Schema.XmlSchemaAttribute attribute2 = new System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "InfoDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.Serializable()]
        public class DataDataTable : System.Data.DataTable, System.Collections.IEnumerable {
            
            private System.Data.DataColumn columnName;
            
            private System.Data.DataColumn columnSeria;
            
            private System.Data.DataColumn columnManufacturer;
            
            private System.Data.DataColumn columnNDSTax;
            
            private System.Data.DataColumn columnManufacturerPriceNoNDS;
            
            private System.Data.DataColumn columnManufacturerPraceWithNDS;
            
            private System.Data.DataColumn columnReestPrice;
            
            private System.Data.DataColumn columnReestrDate;
            
            private System.Data.DataColumn columnImportMarkup;
            
            private System.Data.DataColumn columnImportMarkupSum;
            
            private System.Data.DataColumn columnOptMarkup;
            
            private System.Data.DataColumn columnOptMarkupSum;
            
            private System.Data.DataColumn columnAllMarkup;
            
            private System.Data.DataColumn columnAllMarkupSum;
            
            private System.Data.DataColumn columnOptNoNDS;
            
            private System.Data.DataColumn columnOptNDS;
            
            private System.Data.DataColumn columnOptWithNDS;
            
            private System.Data.DataColumn columnQntty;
            
            private System.Data.DataColumn columnRetailMarkupPrc;
            
            private System.Data.DataColumn columnRetailMarkupSum;
            
            private System.Data.DataColumn columnRetailPriceNoNDS;
            
            private System.Data.DataColumn columnRetauiPriceNSDPrc;
            
            private System.Data.DataColumn columnRetailPriceNDSValue;
            
            private System.Data.DataColumn columnRetailPriceWithNDS;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataDataTable() {
                this.TableName = "Data";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DataDataTable(System.Data.DataTable table) {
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DataDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn SeriaColumn {
                get {
                    return this.columnSeria;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn ManufacturerColumn {
                get {
                    return this.columnManufacturer;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn NDSTaxColumn {
                get {
                    return this.columnNDSTax;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn ManufacturerPriceNoNDSColumn {
                get {
                    return this.columnManufacturerPriceNoNDS;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn ManufacturerPraceWithNDSColumn {
                get {
                    return this.columnManufacturerPraceWithNDS;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn ReestPriceColumn {
                get {
                    return this.columnReestPrice;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn ReestrDateColumn {
                get {
                    return this.columnReestrDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn ImportMarkupColumn {
                get {
                    return this.columnImportMarkup;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn ImportMarkupSumColumn {
                get {
                    return this.columnImportMarkupSum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn OptMarkupColumn {
                get {
                    return this.columnOptMarkup;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn OptMarkupSumColumn {
                get {
                    return this.columnOptMarkupSum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn AllMarkupColumn {
                get {
                    return this.columnAllMarkup;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn AllMarkupSumColumn {
                get {
                    return this.columnAllMarkupSum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn OptNoNDSColumn {
                get {
                    return this.columnOptNoNDS;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn OptNDSColumn {
                get {
                    return this.columnOptNDS;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn OptWithNDSColumn {
                get {
                    return this.columnOptWithNDS;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn QnttyColumn {
                get {
                    return this.columnQntty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn RetailMarkupPrcColumn {
                get {
                    return this.columnRetailMarkupPrc;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn RetailMarkupSumColumn {
                get {
                    return this.columnRetailMarkupSum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn RetailPriceNoNDSColumn {
                get {
                    return this.columnRetailPriceNoNDS;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn RetauiPriceNSDPrcColumn {
                get {
                    return this.columnRetauiPriceNSDPrc;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn RetailPriceNDSValueColumn {
                get {
                    return this.columnRetailPriceNDSValue;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn RetailPriceWithNDSColumn {
                get {
                    return this.columnRetailPriceWithNDS;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRow this[int index] {
                get {
                    return ((DataRow)(this.Rows[index]));
                }
            }
            
            public event DataRowChangeEventHandler DataRowChanging;
            
            public event DataRowChangeEventHandler DataRowChanged;
            
            public event DataRowChangeEventHandler DataRowDeleting;
            
            public event DataRowChangeEventHandler DataRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddDataRow(DataRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRow AddDataRow(string Name, string Seria, string Manufacturer, byte NDSTax, decimal ManufacturerPriceNoNDS, decimal ManufacturerPraceWithNDS, decimal ReestPrice, System.DateTime ReestrDate, double ImportMarkup, decimal ImportMarkupSum, double OptMarkup, decimal OptMarkupSum, double AllMarkup, decimal AllMarkupSum, decimal OptNoNDS, decimal OptNDS, decimal OptWithNDS, int Qntty, double RetailMarkupPrc, decimal RetailMarkupSum, decimal RetailPriceNoNDS, decimal RetauiPriceNSDPrc, decimal RetailPriceNDSValue, decimal RetailPriceWithNDS) {
                DataRow rowDataRow = ((DataRow)(this.NewRow()));
                rowDataRow.ItemArray = new object[] {
                        Name,
                        Seria,
                        Manufacturer,
                        NDSTax,
                        ManufacturerPriceNoNDS,
                        ManufacturerPraceWithNDS,
                        ReestPrice,
                        ReestrDate,
                        ImportMarkup,
                        ImportMarkupSum,
                        OptMarkup,
                        OptMarkupSum,
                        AllMarkup,
                        AllMarkupSum,
                        OptNoNDS,
                        OptNDS,
                        OptWithNDS,
                        Qntty,
                        RetailMarkupPrc,
                        RetailMarkupSum,
                        RetailPriceNoNDS,
                        RetauiPriceNSDPrc,
                        RetailPriceNDSValue,
                        RetailPriceWithNDS};
                this.Rows.Add(rowDataRow);
                return rowDataRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override System.Data.DataTable Clone() {
                DataDataTable cln = ((DataDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Data.DataTable CreateInstance() {
                return new DataDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnName = base.Columns["Name"];
                this.columnSeria = base.Columns["Seria"];
                this.columnManufacturer = base.Columns["Manufacturer"];
                this.columnNDSTax = base.Columns["NDSTax"];
                this.columnManufacturerPriceNoNDS = base.Columns["ManufacturerPriceNoNDS"];
                this.columnManufacturerPraceWithNDS = base.Columns["ManufacturerPraceWithNDS"];
                this.columnReestPrice = base.Columns["ReestPrice"];
                this.columnReestrDate = base.Columns["ReestrDate"];
                this.columnImportMarkup = base.Columns["ImportMarkup"];
                this.columnImportMarkupSum = base.Columns["ImportMarkupSum"];
                this.columnOptMarkup = base.Columns["OptMarkup"];
                this.columnOptMarkupSum = base.Columns["OptMarkupSum"];
                this.columnAllMarkup = base.Columns["AllMarkup"];
                this.columnAllMarkupSum = base.Columns["AllMarkupSum"];
                this.columnOptNoNDS = base.Columns["OptNoNDS"];
                this.columnOptNDS = base.Columns["OptNDS"];
                this.columnOptWithNDS = base.Columns["OptWithNDS"];
                this.columnQntty = base.Columns["Qntty"];
                this.columnRetailMarkupPrc = base.Columns["RetailMarkupPrc"];
                this.columnRetailMarkupSum = base.Columns["RetailMarkupSum"];
                this.columnRetailPriceNoNDS = base.Columns["RetailPriceNoNDS"];
                this.columnRetauiPriceNSDPrc = base.Columns["RetauiPriceNSDPrc"];
                this.columnRetailPriceNDSValue = base.Columns["RetailPriceNDSValue"];
                this.columnRetailPriceWithNDS = base.Columns["RetailPriceWithNDS"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnName = new System.Data.DataColumn("Name", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnSeria = new System.Data.DataColumn("Seria", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnSeria);
                this.columnManufacturer = new System.Data.DataColumn("Manufacturer", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnManufacturer);
                this.columnNDSTax = new System.Data.DataColumn("NDSTax", typeof(byte), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnNDSTax);
                this.columnManufacturerPriceNoNDS = new System.Data.DataColumn("ManufacturerPriceNoNDS", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnManufacturerPriceNoNDS);
                this.columnManufacturerPraceWithNDS = new System.Data.DataColumn("ManufacturerPraceWithNDS", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnManufacturerPraceWithNDS);
                this.columnReestPrice = new System.Data.DataColumn("ReestPrice", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnReestPrice);
                this.columnReestrDate = new System.Data.DataColumn("ReestrDate", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnReestrDate);
                this.columnImportMarkup = new System.Data.DataColumn("ImportMarkup", typeof(double), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnImportMarkup);
                this.columnImportMarkupSum = new System.Data.DataColumn("ImportMarkupSum", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnImportMarkupSum);
                this.columnOptMarkup = new System.Data.DataColumn("OptMarkup", typeof(double), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnOptMarkup);
                this.columnOptMarkupSum = new System.Data.DataColumn("OptMarkupSum", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnOptMarkupSum);
                this.columnAllMarkup = new System.Data.DataColumn("AllMarkup", typeof(double), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllMarkup);
                this.columnAllMarkupSum = new System.Data.DataColumn("AllMarkupSum", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllMarkupSum);
                this.columnOptNoNDS = new System.Data.DataColumn("OptNoNDS", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnOptNoNDS);
                this.columnOptNDS = new System.Data.DataColumn("OptNDS", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnOptNDS);
                this.columnOptWithNDS = new System.Data.DataColumn("OptWithNDS", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnOptWithNDS);
                this.columnQntty = new System.Data.DataColumn("Qntty", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnQntty);
                this.columnRetailMarkupPrc = new System.Data.DataColumn("RetailMarkupPrc", typeof(double), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRetailMarkupPrc);
                this.columnRetailMarkupSum = new System.Data.DataColumn("RetailMarkupSum", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRetailMarkupSum);
                this.columnRetailPriceNoNDS = new System.Data.DataColumn("RetailPriceNoNDS", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRetailPriceNoNDS);
                this.columnRetauiPriceNSDPrc = new System.Data.DataColumn("RetauiPriceNSDPrc", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRetauiPriceNSDPrc);
                this.columnRetailPriceNDSValue = new System.Data.DataColumn("RetailPriceNDSValue", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRetailPriceNDSValue);
                this.columnRetailPriceWithNDS = new System.Data.DataColumn("RetailPriceWithNDS", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRetailPriceWithNDS);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRow NewDataRow() {
                return ((DataRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new DataRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(DataRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DataRowChanged != null)) {
                    this.DataRowChanged(this, new DataRowChangeEvent(((DataRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DataRowChanging != null)) {
                    this.DataRowChanging(this, new DataRowChangeEvent(((DataRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DataRowDeleted != null)) {
                    this.DataRowDeleted(this, new DataRowChangeEvent(((DataRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DataRowDeleting != null)) {
                    this.DataRowDeleting(this, new DataRowChangeEvent(((DataRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveDataRow(DataRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(System.Xml.Schema.XmlSchemaSet xs) {
                System.Xml.Schema.XmlSchemaComplexType type = new System.Xml.Schema.XmlSchemaComplexType();
                System.Xml.Schema.XmlSchemaSequence sequence = new System.Xml.Schema.XmlSchemaSequence();
                DataSet ds = new DataSet();
                xs.Add(ds.GetSchemaSerializable());
                System.Xml.Schema.XmlSchemaAny any1 = new System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                System.Xml.Schema.XmlSchemaAny any2 = new System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                System.Xml.Schema.XmlSchemaAttribute attribute1 = new System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                System.Xml.Schema.XmlSchemaAttribute attribute2 = new System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DataDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class InfoRow : System.Data.DataRow {
            
            private InfoDataTable tableInfo;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal InfoRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableInfo = ((InfoDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DocNum {
                get {
                    try {
                        return ((string)(this[this.tableInfo.DocNumColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'DocNum\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.DocNumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DocDate {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableInfo.DocDateColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'DocDate\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.DocDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SellerName {
                get {
                    try {
                        return ((string)(this[this.tableInfo.SellerNameColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'SellerName\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.SellerNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SellerINN {
                get {
                    try {
                        return ((string)(this[this.tableInfo.SellerINNColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'SellerINN\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.SellerINNColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AptekaName {
                get {
                    try {
                        return ((string)(this[this.tableInfo.AptekaNameColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'AptekaName\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.AptekaNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AptekaINN {
                get {
                    try {
                        return ((string)(this[this.tableInfo.AptekaINNColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'AptekaINN\' in table \'Info\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfo.AptekaINNColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDocNumNull() {
                return this.IsNull(this.tableInfo.DocNumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDocNumNull() {
                this[this.tableInfo.DocNumColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDocDateNull() {
                return this.IsNull(this.tableInfo.DocDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDocDateNull() {
                this[this.tableInfo.DocDateColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSellerNameNull() {
                return this.IsNull(this.tableInfo.SellerNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSellerNameNull() {
                this[this.tableInfo.SellerNameColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSellerINNNull() {
                return this.IsNull(this.tableInfo.SellerINNColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSellerINNNull() {
                this[this.tableInfo.SellerINNColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAptekaNameNull() {
                return this.IsNull(this.tableInfo.AptekaNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAptekaNameNull() {
                this[this.tableInfo.AptekaNameColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAptekaINNNull() {
                return this.IsNull(this.tableInfo.AptekaINNColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAptekaINNNull() {
                this[this.tableInfo.AptekaINNColumn] = System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DataRow : System.Data.DataRow {
            
            private DataDataTable tableData;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DataRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableData = ((DataDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableData.NameColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'Name\' in table \'Data\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableData.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Seria {
                get {
                    try {
                        return ((string)(this[this.tableData.SeriaColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'Seria\' in table \'Data\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableData.SeriaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Manufacturer {
                get {
                    try {
                        return ((string)(this[this.tableData.ManufacturerColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'Manufacturer\' in table \'Data\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableData.ManufacturerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte NDSTax {
                get {
                    try {
                        return ((byte)(this[this.tableData.NDSTaxColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'NDSTax\' in table \'Data\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableData.NDSTaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ManufacturerPriceNoNDS {
                get {
                    try {
                        return ((decimal)(this[this.tableData.ManufacturerPriceNoNDSColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ManufacturerPriceNoNDS\' in table \'Data\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableData.ManufacturerPriceNoNDSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ManufacturerPraceWithNDS {
                get {
                    try {
                        return ((decimal)(this[this.tableData.ManufacturerPraceWithNDSColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ManufacturerPraceWithNDS\' in table \'Data\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableData.ManufacturerPraceWithNDSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ReestPrice {
                get {
                    try {
                        return ((decimal)(this[this.tableData.ReestPriceColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ReestPrice\' in table \'Data\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableData.ReestPriceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ReestrDate {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableData.ReestrDateColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ReestrDate\' in table \'Data\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableData.ReestrDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ImportMarkup {
                get {
                    try {
                        return ((double)(this[this.tableData.ImportMarkupColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ImportMarkup\' in table \'Data\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableData.ImportMarkupColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ImportMarkupSum {
                get {
                    try {
                        return ((decimal)(this[this.tableData.ImportMarkupSumColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'ImportMarkupSum\' in table \'Data\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableData.ImportMarkupSumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double OptMarkup {
                get {
                    try {
                        return ((double)(this[this.tableData.OptMarkupColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'OptMarkup\' in table \'Data\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableData.OptMarkupColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal OptMarkupSum {
                get {
                    try {
                        return ((decimal)(this[this.tableData.OptMarkupSumColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'OptMarkupSum\' in table \'Data\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableData.OptMarkupSumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double AllMarkup {
                get {
                    try {
                        return ((double)(this[this.tableData.AllMarkupColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'AllMarkup\' in table \'Data\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableData.AllMarkupColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal AllMarkupSum {
                get {
                    try {
                        return ((decimal)(this[this.tableData.AllMarkupSumColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'AllMarkupSum\' in table \'Data\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableData.AllMarkupSumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal OptNoNDS {
                get {
                    try {
                        return ((decimal)(this[this.tableData.OptNoNDSColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'OptNoNDS\' in table \'Data\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableData.OptNoNDSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal OptNDS {
                get {
                    try {
                        return ((decimal)(this[this.tableData.OptNDSColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'OptNDS\' in table \'Data\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableData.OptNDSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal OptWithNDS {
                get {
                    try {
                        return ((decimal)(this[this.tableData.OptWithNDSColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'OptWithNDS\' in table \'Data\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableData.OptWithNDSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Qntty {
                get {
                    try {
                        return ((int)(this[this.tableData.QnttyColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'Qntty\' in table \'Data\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableData.QnttyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double RetailMarkupPrc {
                get {
                    try {
                        return ((double)(this[this.tableData.RetailMarkupPrcColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'RetailMarkupPrc\' in table \'Data\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableData.RetailMarkupPrcColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal RetailMarkupSum {
                get {
                    try {
                        return ((decimal)(this[this.tableData.RetailMarkupSumColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'RetailMarkupSum\' in table \'Data\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableData.RetailMarkupSumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal RetailPriceNoNDS {
                get {
                    try {
                        return ((decimal)(this[this.tableData.RetailPriceNoNDSColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'RetailPriceNoNDS\' in table \'Data\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableData.RetailPriceNoNDSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal RetauiPriceNSDPrc {
                get {
                    try {
                        return ((decimal)(this[this.tableData.RetauiPriceNSDPrcColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'RetauiPriceNSDPrc\' in table \'Data\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableData.RetauiPriceNSDPrcColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal RetailPriceNDSValue {
                get {
                    try {
                        return ((decimal)(this[this.tableData.RetailPriceNDSValueColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'RetailPriceNDSValue\' in table \'Data\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableData.RetailPriceNDSValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal RetailPriceWithNDS {
                get {
                    try {
                        return ((decimal)(this[this.tableData.RetailPriceWithNDSColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'RetailPriceWithNDS\' in table \'Data\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableData.RetailPriceWithNDSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableData.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableData.NameColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSeriaNull() {
                return this.IsNull(this.tableData.SeriaColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSeriaNull() {
                this[this.tableData.SeriaColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsManufacturerNull() {
                return this.IsNull(this.tableData.ManufacturerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetManufacturerNull() {
                this[this.tableData.ManufacturerColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNDSTaxNull() {
                return this.IsNull(this.tableData.NDSTaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNDSTaxNull() {
                this[this.tableData.NDSTaxColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsManufacturerPriceNoNDSNull() {
                return this.IsNull(this.tableData.ManufacturerPriceNoNDSColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetManufacturerPriceNoNDSNull() {
                this[this.tableData.ManufacturerPriceNoNDSColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsManufacturerPraceWithNDSNull() {
                return this.IsNull(this.tableData.ManufacturerPraceWithNDSColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetManufacturerPraceWithNDSNull() {
                this[this.tableData.ManufacturerPraceWithNDSColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReestPriceNull() {
                return this.IsNull(this.tableData.ReestPriceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReestPriceNull() {
                this[this.tableData.ReestPriceColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReestrDateNull() {
                return this.IsNull(this.tableData.ReestrDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReestrDateNull() {
                this[this.tableData.ReestrDateColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsImportMarkupNull() {
                return this.IsNull(this.tableData.ImportMarkupColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetImportMarkupNull() {
                this[this.tableData.ImportMarkupColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsImportMarkupSumNull() {
                return this.IsNull(this.tableData.ImportMarkupSumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetImportMarkupSumNull() {
                this[this.tableData.ImportMarkupSumColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOptMarkupNull() {
                return this.IsNull(this.tableData.OptMarkupColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOptMarkupNull() {
                this[this.tableData.OptMarkupColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOptMarkupSumNull() {
                return this.IsNull(this.tableData.OptMarkupSumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOptMarkupSumNull() {
                this[this.tableData.OptMarkupSumColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAllMarkupNull() {
                return this.IsNull(this.tableData.AllMarkupColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAllMarkupNull() {
                this[this.tableData.AllMarkupColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAllMarkupSumNull() {
                return this.IsNull(this.tableData.AllMarkupSumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAllMarkupSumNull() {
                this[this.tableData.AllMarkupSumColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOptNoNDSNull() {
                return this.IsNull(this.tableData.OptNoNDSColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOptNoNDSNull() {
                this[this.tableData.OptNoNDSColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOptNDSNull() {
                return this.IsNull(this.tableData.OptNDSColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOptNDSNull() {
                this[this.tableData.OptNDSColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOptWithNDSNull() {
                return this.IsNull(this.tableData.OptWithNDSColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOptWithNDSNull() {
                this[this.tableData.OptWithNDSColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQnttyNull() {
                return this.IsNull(this.tableData.QnttyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQnttyNull() {
                this[this.tableData.QnttyColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRetailMarkupPrcNull() {
                return this.IsNull(this.tableData.RetailMarkupPrcColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRetailMarkupPrcNull() {
                this[this.tableData.RetailMarkupPrcColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRetailMarkupSumNull() {
                return this.IsNull(this.tableData.RetailMarkupSumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRetailMarkupSumNull() {
                this[this.tableData.RetailMarkupSumColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRetailPriceNoNDSNull() {
                return this.IsNull(this.tableData.RetailPriceNoNDSColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRetailPriceNoNDSNull() {
                this[this.tableData.RetailPriceNoNDSColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRetauiPriceNSDPrcNull() {
                return this.IsNull(this.tableData.RetauiPriceNSDPrcColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRetauiPriceNSDPrcNull() {
                this[this.tableData.RetauiPriceNSDPrcColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRetailPriceNDSValueNull() {
                return this.IsNull(this.tableData.RetailPriceNDSValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRetailPriceNDSValueNull() {
                this[this.tableData.RetailPriceNDSValueColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRetailPriceWithNDSNull() {
                return this.IsNull(this.tableData.RetailPriceWithNDSColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRetailPriceWithNDSNull() {
                this[this.tableData.RetailPriceWithNDSColumn] = System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class InfoRowChangeEvent : global::System.EventArgs {
            
            private InfoRow eventRow;

            private System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InfoRowChangeEvent(InfoRow row, System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InfoRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DataRowChangeEvent : global::System.EventArgs {
            
            private DataRow eventRow;
            
            private System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowChangeEvent(DataRow row, System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        public delegate void DataRowChangeEventHandler(object sender, DataRowChangeEvent e);
        
        public delegate void InfoRowChangeEventHandler(object sender, InfoRowChangeEvent e);
    }
}

#pragma warning restore 1591
