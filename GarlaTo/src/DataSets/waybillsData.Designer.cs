namespace GarlaTo.DataSets {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class waybillsData : global::System.Data.DataSet {

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class OrderDetailRow : global::System.Data.DataRow {
            

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal UslSaleSum {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderDetail.UslSaleSumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UslSaleSum\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.UslSaleSumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int UslSaleDayCount {
                get {
                    try {
                        return ((int)(this[this.tableOrderDetail.UslSaleDayCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UslSaleDayCount\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.UslSaleDayCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float PeekDayUhod {
                get {
                    try {
                        return ((float)(this[this.tableOrderDetail.PeekDayUhodColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PeekDayUhod\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.PeekDayUhodColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float PeekDisp {
                get {
                    try {
                        return ((float)(this[this.tableOrderDetail.PeekDispColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PeekDisp\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.PeekDispColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PeekSaleQntty {
                get {
                    try {
                        return ((int)(this[this.tableOrderDetail.PeekSaleQnttyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PeekSaleQntty\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.PeekSaleQnttyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PeekSaleSum {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderDetail.PeekSaleSumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PeekSaleSum\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.PeekSaleSumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PeekSaleDayCount {
                get {
                    try {
                        return ((int)(this[this.tableOrderDetail.PeekSaleDayCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PeekSaleDayCount\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.PeekSaleDayCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PeekCount {
                get {
                    try {
                        return ((int)(this[this.tableOrderDetail.PeekCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PeekCount\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.PeekCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ManualCalc {
                get {
                    try {
                        return ((bool)(this[this.tableOrderDetail.ManualCalcColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ManualCalc\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.ManualCalcColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool OrdinaryCalc {
                get {
                    try {
                        return ((bool)(this[this.tableOrderDetail.OrdinaryCalcColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OrdinaryCalc\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.OrdinaryCalcColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float ZV {
                get {
                    try {
                        return ((float)(this[this.tableOrderDetail.ZVColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ZV\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.ZVColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float ZO {
                get {
                    try {
                        return ((float)(this[this.tableOrderDetail.ZOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ZO\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.ZOColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TtlRest {
                get {
                    try {
                        return ((int)(this[this.tableOrderDetail.TtlRestColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TtlRest\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.TtlRestColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ZU {
                get {
                    try {
                        return ((int)(this[this.tableOrderDetail.ZUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ZU\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.ZUColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DaysForCalc {
                get {
                    try {
                        return ((int)(this[this.tableOrderDetail.DaysForCalcColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DaysForCalc\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.DaysForCalcColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Remainder {
                get {
                    try {
                        return ((int)(this[this.tableOrderDetail.RemainderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Remainder\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.RemainderColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DeltaQntty {
                get {
                    try {
                        return ((int)(this[this.tableOrderDetail.DeltaQnttyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DeltaQntty\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.DeltaQnttyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ZURounded {
                get {
                    try {
                        return ((int)(this[this.tableOrderDetail.ZURoundedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ZURounded\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.ZURoundedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string GoodsName {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.GoodsNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GoodsName\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.GoodsNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float UslAvgSaleDayQntty {
                get {
                    try {
                        return ((float)(this[this.tableOrderDetail.UslAvgSaleDayQnttyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UslAvgSaleDayQntty\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.UslAvgSaleDayQnttyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal TtlRoundedSum {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderDetail.TtlRoundedSumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TtlRoundedSum\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.TtlRoundedSumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int GoodsPackQntty {
                get {
                    try {
                        return ((int)(this[this.tableOrderDetail.GoodsPackQnttyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GoodsPackQntty\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.GoodsPackQnttyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int GoodsCategoryId {
                get {
                    try {
                        return ((int)(this[this.tableOrderDetail.GoodsCategoryIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GoodsCategoryId\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.GoodsCategoryIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string GoodsAssortmentId {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.GoodsAssortmentIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GoodsAssortmentId\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.GoodsAssortmentIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTtlSaleQnttyNull() {
                return this.IsNull(this.tableOrderDetail.TtlSaleQnttyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTtlSaleQnttyNull() {
                this[this.tableOrderDetail.TtlSaleQnttyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTtlSaleSumNull() {
                return this.IsNull(this.tableOrderDetail.TtlSaleSumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTtlSaleSumNull() {
                this[this.tableOrderDetail.TtlSaleSumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTtlSaleDayCountNull() {
                return this.IsNull(this.tableOrderDetail.TtlSaleDayCountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTtlSaleDayCountNull() {
                this[this.tableOrderDetail.TtlSaleDayCountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTtlFullDaysNull() {
                return this.IsNull(this.tableOrderDetail.TtlFullDaysColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTtlFullDaysNull() {
                this[this.tableOrderDetail.TtlFullDaysColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAvgSalePriceNull() {
                return this.IsNull(this.tableOrderDetail.AvgSalePriceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAvgSalePriceNull() {
                this[this.tableOrderDetail.AvgSalePriceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUslSaleDayUhodNull() {
                return this.IsNull(this.tableOrderDetail.UslSaleDayUhodColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUslSaleDayUhodNull() {
                this[this.tableOrderDetail.UslSaleDayUhodColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUslSaleDispNull() {
                return this.IsNull(this.tableOrderDetail.UslSaleDispColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUslSaleDispNull() {
                this[this.tableOrderDetail.UslSaleDispColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUslAvgSalePriceNull() {
                return this.IsNull(this.tableOrderDetail.UslAvgSalePriceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUslAvgSalePriceNull() {
                this[this.tableOrderDetail.UslAvgSalePriceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUslSaleQnttyNull() {
                return this.IsNull(this.tableOrderDetail.UslSaleQnttyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUslSaleQnttyNull() {
                this[this.tableOrderDetail.UslSaleQnttyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUslSaleSumNull() {
                return this.IsNull(this.tableOrderDetail.UslSaleSumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUslSaleSumNull() {
                this[this.tableOrderDetail.UslSaleSumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUslSaleDayCountNull() {
                return this.IsNull(this.tableOrderDetail.UslSaleDayCountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUslSaleDayCountNull() {
                this[this.tableOrderDetail.UslSaleDayCountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPeekDayUhodNull() {
                return this.IsNull(this.tableOrderDetail.PeekDayUhodColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPeekDayUhodNull() {
                this[this.tableOrderDetail.PeekDayUhodColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPeekDispNull() {
                return this.IsNull(this.tableOrderDetail.PeekDispColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPeekDispNull() {
                this[this.tableOrderDetail.PeekDispColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPeekSaleQnttyNull() {
                return this.IsNull(this.tableOrderDetail.PeekSaleQnttyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPeekSaleQnttyNull() {
                this[this.tableOrderDetail.PeekSaleQnttyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPeekSaleSumNull() {
                return this.IsNull(this.tableOrderDetail.PeekSaleSumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPeekSaleSumNull() {
                this[this.tableOrderDetail.PeekSaleSumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPeekSaleDayCountNull() {
                return this.IsNull(this.tableOrderDetail.PeekSaleDayCountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPeekSaleDayCountNull() {
                this[this.tableOrderDetail.PeekSaleDayCountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPeekCountNull() {
                return this.IsNull(this.tableOrderDetail.PeekCountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPeekCountNull() {
                this[this.tableOrderDetail.PeekCountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsManualCalcNull() {
                return this.IsNull(this.tableOrderDetail.ManualCalcColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetManualCalcNull() {
                this[this.tableOrderDetail.ManualCalcColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOrdinaryCalcNull() {
                return this.IsNull(this.tableOrderDetail.OrdinaryCalcColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOrdinaryCalcNull() {
                this[this.tableOrderDetail.OrdinaryCalcColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsZVNull() {
                return this.IsNull(this.tableOrderDetail.ZVColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetZVNull() {
                this[this.tableOrderDetail.ZVColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsZONull() {
                return this.IsNull(this.tableOrderDetail.ZOColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetZONull() {
                this[this.tableOrderDetail.ZOColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTtlRestNull() {
                return this.IsNull(this.tableOrderDetail.TtlRestColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTtlRestNull() {
                this[this.tableOrderDetail.TtlRestColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsZUNull() {
                return this.IsNull(this.tableOrderDetail.ZUColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetZUNull() {
                this[this.tableOrderDetail.ZUColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDaysForCalcNull() {
                return this.IsNull(this.tableOrderDetail.DaysForCalcColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDaysForCalcNull() {
                this[this.tableOrderDetail.DaysForCalcColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRemainderNull() {
                return this.IsNull(this.tableOrderDetail.RemainderColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRemainderNull() {
                this[this.tableOrderDetail.RemainderColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeltaQnttyNull() {
                return this.IsNull(this.tableOrderDetail.DeltaQnttyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeltaQnttyNull() {
                this[this.tableOrderDetail.DeltaQnttyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsZURoundedNull() {
                return this.IsNull(this.tableOrderDetail.ZURoundedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetZURoundedNull() {
                this[this.tableOrderDetail.ZURoundedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGoodsNameNull() {
                return this.IsNull(this.tableOrderDetail.GoodsNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGoodsNameNull() {
                this[this.tableOrderDetail.GoodsNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUslAvgSaleDayQnttyNull() {
                return this.IsNull(this.tableOrderDetail.UslAvgSaleDayQnttyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUslAvgSaleDayQnttyNull() {
                this[this.tableOrderDetail.UslAvgSaleDayQnttyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTtlRoundedSumNull() {
                return this.IsNull(this.tableOrderDetail.TtlRoundedSumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTtlRoundedSumNull() {
                this[this.tableOrderDetail.TtlRoundedSumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGoodsPackQnttyNull() {
                return this.IsNull(this.tableOrderDetail.GoodsPackQnttyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGoodsPackQnttyNull() {
                this[this.tableOrderDetail.GoodsPackQnttyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGoodsCategoryIdNull() {
                return this.IsNull(this.tableOrderDetail.GoodsCategoryIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGoodsCategoryIdNull() {
                this[this.tableOrderDetail.GoodsCategoryIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGoodsAssortmentIdNull() {
                return this.IsNull(this.tableOrderDetail.GoodsAssortmentIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGoodsAssortmentIdNull() {
                this[this.tableOrderDetail.GoodsAssortmentIdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class SupplierAllocationRow : global::System.Data.DataRow {
            
            private SupplierAllocationDataTable tableSupplierAllocation;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SupplierAllocationRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSupplierAllocation = ((SupplierAllocationDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Xvalue {
                get {
                    try {
                        return ((int)(this[this.tableSupplierAllocation.XvalueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Xvalue\' in table \'SupplierAllocation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSupplierAllocation.XvalueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Xmonth {
                get {
                    try {
                        return ((string)(this[this.tableSupplierAllocation.XmonthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Xmonth\' in table \'SupplierAllocation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSupplierAllocation.XmonthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Yvalue {
                get {
                    try {
                        return ((int)(this[this.tableSupplierAllocation.YvalueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Yvalue\' in table \'SupplierAllocation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSupplierAllocation.YvalueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SupplierName1 {
                get {
                    try {
                        return ((string)(this[this.tableSupplierAllocation.SupplierName1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SupplierName1\' in table \'SupplierAllocation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSupplierAllocation.SupplierName1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Id1 {
                get {
                    try {
                        return ((int)(this[this.tableSupplierAllocation.Id1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Id1\' in table \'SupplierAllocation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSupplierAllocation.Id1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Summa1 {
                get {
                    try {
                        return ((decimal)(this[this.tableSupplierAllocation.Summa1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Summa1\' in table \'SupplierAllocation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSupplierAllocation.Summa1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SupplierName2 {
                get {
                    try {
                        return ((string)(this[this.tableSupplierAllocation.SupplierName2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SupplierName2\' in table \'SupplierAllocation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSupplierAllocation.SupplierName2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Id2 {
                get {
                    try {
                        return ((int)(this[this.tableSupplierAllocation.Id2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Id2\' in table \'SupplierAllocation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSupplierAllocation.Id2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Summa2 {
                get {
                    try {
                        return ((decimal)(this[this.tableSupplierAllocation.Summa2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Summa2\' in table \'SupplierAllocation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSupplierAllocation.Summa2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SupplierName3 {
                get {
                    try {
                        return ((string)(this[this.tableSupplierAllocation.SupplierName3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SupplierName3\' in table \'SupplierAllocation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSupplierAllocation.SupplierName3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Id3 {
                get {
                    try {
                        return ((int)(this[this.tableSupplierAllocation.Id3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Id3\' in table \'SupplierAllocation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSupplierAllocation.Id3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Summa3 {
                get {
                    try {
                        return ((decimal)(this[this.tableSupplierAllocation.Summa3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Summa3\' in table \'SupplierAllocation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSupplierAllocation.Summa3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SupplierName4 {
                get {
                    try {
                        return ((string)(this[this.tableSupplierAllocation.SupplierName4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SupplierName4\' in table \'SupplierAllocation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSupplierAllocation.SupplierName4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Id4 {
                get {
                    try {
                        return ((int)(this[this.tableSupplierAllocation.Id4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Id4\' in table \'SupplierAllocation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSupplierAllocation.Id4Column] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
