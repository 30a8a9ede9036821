#pragma warning disable 1591

namespace RaldeVik.Qservice {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class stock_as_is {
        
        private int idField;
        
        private long createdField;
        
        private long modifiedField;
        
        private string deletedField;
        
        private int supplierField;
        
        private string stock_codeField;
        
        private string typeField;
        
        private string colourField;
        
        private string sizeField;
        
        private string commentsField;
        
        private double bricks_per_square_metreField;
        
        private double price_per_1000_bricksField;
        
        private double bricks_in_palletField;
        
        private int wastageField;
        
        private string brick_price_typeField;
        
        private int stock_typeField;
        
        private int labour_rate_typeField;
        
        private string brick_typeField;
        
        private int specialField;
        
        private int unavailableField;
        
        private int print_on_listField;
        
        private int can_place_orderField;
        
        private int discontinuedField;
        
        private string with_effect_fromField;
        
        private string special_expiresField;
        
        private double rands_labourField;
        
        private double rands_brickField;
        
        private double rands_wastage_amount_in_randsField;
        
        private double rands_cartageField;
        
        private string last_updatedField;
        
        private double commercial_rands_labourField;
        
        private double commercial_rands_cartageField;
        
        private string nameField;
        
        private double profitField;
        
        private double price_at_0Field;
        
        private double price_at_5Field;
        
        private double price_at_10Field;
        
        private double price_at_15Field;
        
        private double comm_priceField;
        
        private int automaticField;
        
        private double extra_commissionField;
        
        private int petrolField;
        
        private int cartage_stockField;
        
        private int rubbleField;
        
        private int profit_onlyField;
        
        private int job_idField;
        
        private double commercial_rands_per_m2Field;
        
        private double residential_percent_zeroField;
        
        private double residential_percent_fiveField;
        
        private double residential_percent_tenField;
        
        private double residential_percent_fifteenField;
        
        private double fundsField;
        
        private double constructionField;
        
        private double commercial_fundsField;
        
        private double commercial_constructionField;
        
        private double over_ride_percent_zeroField;
        
        private double over_ride_percent_fiveField;
        
        private double over_ride_percent_tenField;
        
        private double over_ride_percent_fifteenField;
        
        private double over_ride_commercialField;
        
        private double commercial_commField;
        
        private double comm_percent_zeroField;
        
        private double comm_percent_fiveField;
        
        private double comm_percent_tenField;
        
        private double comm_percent_fifteenField;
        
        private int is_cartageField;
        
        /// <remarks/>
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public long created {
            get {
                return this.createdField;
            }
            set {
                this.createdField = value;
            }
        }
        
        /// <remarks/>
        public long modified {
            get {
                return this.modifiedField;
            }
            set {
                this.modifiedField = value;
            }
        }
        
        /// <remarks/>
        public string deleted {
            get {
                return this.deletedField;
            }
            set {
                this.deletedField = value;
            }
        }
        
        /// <remarks/>
        public int supplier {
            get {
                return this.supplierField;
            }
            set {
                this.supplierField = value;
            }
        }
        
        /// <remarks/>
        public string stock_code {
            get {
                return this.stock_codeField;
            }
            set {
                this.stock_codeField = value;
            }
        }
        
        /// <remarks/>
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        public string colour {
            get {
                return this.colourField;
            }
            set {
                this.colourField = value;
            }
        }
        
        /// <remarks/>
        public string size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        /// <remarks/>
        public string comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }
        
        /// <remarks/>
        public double bricks_per_square_metre {
            get {
                return this.bricks_per_square_metreField;
            }
            set {
                this.bricks_per_square_metreField = value;
            }
        }
        
        /// <remarks/>
        public double price_per_1000_bricks {
            get {
                return this.price_per_1000_bricksField;
            }
            set {
                this.price_per_1000_bricksField = value;
            }
        }
        
        /// <remarks/>
        public double bricks_in_pallet {
            get {
                return this.bricks_in_palletField;
            }
            set {
                this.bricks_in_palletField = value;
            }
        }
        
        /// <remarks/>
        public int wastage {
            get {
                return this.wastageField;
            }
            set {
                this.wastageField = value;
            }
        }
        
        /// <remarks/>
        public string brick_price_type {
            get {
                return this.brick_price_typeField;
            }
            set {
                this.brick_price_typeField = value;
            }
        }
        
        /// <remarks/>
        public int stock_type {
            get {
                return this.stock_typeField;
            }
            set {
                this.stock_typeField = value;
            }
        }
        
        /// <remarks/>
        public int labour_rate_type {
            get {
                return this.labour_rate_typeField;
            }
            set {
                this.labour_rate_typeField = value;
            }
        }
        
        /// <remarks/>
        public string brick_type {
            get {
                return this.brick_typeField;
            }
            set {
                this.brick_typeField = value;
            }
        }
        
        /// <remarks/>
        public int special {
            get {
                return this.specialField;
            }
            set {
                this.specialField = value;
            }
        }
        
        /// <remarks/>
        public int unavailable {
            get {
                return this.unavailableField;
            }
            set {
                this.unavailableField = value;
            }
        }
        
        /// <remarks/>
        public int print_on_list {
            get {
                return this.print_on_listField;
            }
            set {
                this.print_on_listField = value;
            }
        }
        
        /// <remarks/>
        public int can_place_order {
            get {
                return this.can_place_orderField;
            }
            set {
                this.can_place_orderField = value;
            }
        }
        
        /// <remarks/>
        public int discontinued {
            get {
                return this.discontinuedField;
            }
            set {
                this.discontinuedField = value;
            }
        }
        
        /// <remarks/>
        public string with_effect_from {
            get {
                return this.with_effect_fromField;
            }
            set {
                this.with_effect_fromField = value;
            }
        }
        
        /// <remarks/>
        public string special_expires {
            get {
                return this.special_expiresField;
            }
            set {
                this.special_expiresField = value;
            }
        }
        
        /// <remarks/>
        public double rands_labour {
            get {
                return this.rands_labourField;
            }
            set {
                this.rands_labourField = value;
            }
        }
        
        /// <remarks/>
        public double rands_brick {
            get {
                return this.rands_brickField;
            }
            set {
                this.rands_brickField = value;
            }
        }
        
        /// <remarks/>
        public double rands_wastage_amount_in_rands {
            get {
                return this.rands_wastage_amount_in_randsField;
            }
            set {
                this.rands_wastage_amount_in_randsField = value;
            }
        }
        
        /// <remarks/>
        public double rands_cartage {
            get {
                return this.rands_cartageField;
            }
            set {
                this.rands_cartageField = value;
            }
        }
        
        /// <remarks/>
        public string last_updated {
            get {
                return this.last_updatedField;
            }
            set {
                this.last_updatedField = value;
            }
        }
        
        /// <remarks/>
        public double commercial_rands_labour {
            get {
                return this.commercial_rands_labourField;
            }
            set {
                this.commercial_rands_labourField = value;
            }
        }
        
        /// <remarks/>
        public double commercial_rands_cartage {
            get {
                return this.commercial_rands_cartageField;
            }
            set {
                this.commercial_rands_cartageField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public double profit {
            get {
                return this.profitField;
            }
            set {
                this.profitField = value;
            }
        }
        
        /// <remarks/>
        public double price_at_0 {
            get {
                return this.price_at_0Field;
            }
            set {
                this.price_at_0Field = value;
            }
        }
        
        /// <remarks/>
        public double price_at_5 {
            get {
                return this.price_at_5Field;
            }
            set {
                this.price_at_5Field = value;
            }
        }
        
        /// <remarks/>
        public double price_at_10 {
            get {
                return this.price_at_10Field;
            }
            set {
                this.price_at_10Field = value;
            }
        }
        
        /// <remarks/>
        public double price_at_15 {
            get {
                return this.price_at_15Field;
            }
            set {
                this.price_at_15Field = value;
            }
        }
        
        /// <remarks/>
        public double comm_price {
            get {
                return this.comm_priceField;
            }
            set {
                this.comm_priceField = value;
            }
        }
        
        /// <remarks/>
        public int automatic {
            get {
                return this.automaticField;
            }
            set {
                this.automaticField = value;
            }
        }
        
        /// <remarks/>
        public double extra_commission {
            get {
                return this.extra_commissionField;
            }
            set {
                this.extra_commissionField = value;
            }
        }
        
        /// <remarks/>
        public int petrol {
            get {
                return this.petrolField;
            }
            set {
                this.petrolField = value;
            }
        }
        
        /// <remarks/>
        public int cartage_stock {
            get {
                return this.cartage_stockField;
            }
            set {
                this.cartage_stockField = value;
            }
        }
        
        /// <remarks/>
        public int rubble {
            get {
                return this.rubbleField;
            }
            set {
                this.rubbleField = value;
            }
        }
        
        /// <remarks/>
        public int profit_only {
            get {
                return this.profit_onlyField;
            }
            set {
                this.profit_onlyField = value;
            }
        }
        
        /// <remarks/>
        public int job_id {
            get {
                return this.job_idField;
            }
            set {
                this.job_idField = value;
            }
        }
        
        /// <remarks/>
        public double commercial_rands_per_m2 {
            get {
                return this.commercial_rands_per_m2Field;
            }
            set {
                this.commercial_rands_per_m2Field = value;
            }
        }
        
        /// <remarks/>
        public double residential_percent_zero {
            get {
                return this.residential_percent_zeroField;
            }
            set {
                this.residential_percent_zeroField = value;
            }
        }
        
        /// <remarks/>
        public double residential_percent_five {
            get {
                return this.residential_percent_fiveField;
            }
            set {
                this.residential_percent_fiveField = value;
            }
        }
        
        /// <remarks/>
        public double residential_percent_ten {
            get {
                return this.residential_percent_tenField;
            }
            set {
                this.residential_percent_tenField = value;
            }
        }
        
        /// <remarks/>
        public double residential_percent_fifteen {
            get {
                return this.residential_percent_fifteenField;
            }
            set {
                this.residential_percent_fifteenField = value;
            }
        }
        
        /// <remarks/>
        public double funds {
            get {
                return this.fundsField;
            }
            set {
                this.fundsField = value;
            }
        }
        
        /// <remarks/>
        public double construction {
            get {
                return this.constructionField;
            }
            set {
                this.constructionField = value;
            }
        }
        
        /// <remarks/>
        public double commercial_funds {
            get {
                return this.commercial_fundsField;
            }
            set {
                this.commercial_fundsField = value;
            }
        }
        
        /// <remarks/>
        public double commercial_construction {
            get {
                return this.commercial_constructionField;
            }
            set {
                this.commercial_constructionField = value;
            }
        }
        
        /// <remarks/>
        public double over_ride_percent_zero {
            get {
                return this.over_ride_percent_zeroField;
            }
            set {
                this.over_ride_percent_zeroField = value;
            }
        }
        
        /// <remarks/>
        public double over_ride_percent_five {
            get {
                return this.over_ride_percent_fiveField;
            }
            set {
                this.over_ride_percent_fiveField = value;
            }
        }
        
        /// <remarks/>
        public double over_ride_percent_ten {
            get {
                return this.over_ride_percent_tenField;
            }
            set {
                this.over_ride_percent_tenField = value;
            }
        }
        
        /// <remarks/>
        public double over_ride_percent_fifteen {
            get {
                return this.over_ride_percent_fifteenField;
            }
            set {
                this.over_ride_percent_fifteenField = value;
            }
        }
        
        /// <remarks/>
        public double over_ride_commercial {
            get {
                return this.over_ride_commercialField;
            }
            set {
                this.over_ride_commercialField = value;
            }
        }
        
        /// <remarks/>
        public double commercial_comm {
            get {
                return this.commercial_commField;
            }
            set {
                this.commercial_commField = value;
            }
        }
        
        /// <remarks/>
        public double comm_percent_zero {
            get {
                return this.comm_percent_zeroField;
            }
            set {
                this.comm_percent_zeroField = value;
            }
        }
        
        /// <remarks/>
        public double comm_percent_five {
            get {
                return this.comm_percent_fiveField;
            }
            set {
                this.comm_percent_fiveField = value;
            }
        }
        
        /// <remarks/>
        public double comm_percent_ten {
            get {
                return this.comm_percent_tenField;
            }
            set {
                this.comm_percent_tenField = value;
            }
        }
        
        /// <remarks/>
        public double comm_percent_fifteen {
            get {
                return this.comm_percent_fifteenField;
            }
            set {
                this.comm_percent_fifteenField = value;
            }
        }
        
        /// <remarks/>
        public int is_cartage {
            get {
                return this.is_cartageField;
            }
            set {
                this.is_cartageField = value;
            }
        }
    }
}

#pragma warning restore 1591
