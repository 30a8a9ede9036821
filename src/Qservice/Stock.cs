#pragma warning disable 1591

namespace RaldeVik.Qservice {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Stock {
        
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
        
        private string brick_typeField;
        
        private int stock_typeField;
        
        private int labour_rate_typeField;
        
        private int specialField;
        
        private int unavailableField;
        
        private int print_on_listField;
        
        private int can_place_orderField;
        
        private int discontinuedField;
        
        private string with_effect_fromField;
        
        private string special_expiresField;
        
        private string last_updatedField;
        
        private string nameField;
        
        private string date_changedField;
        
        private double rands_labourField;
        
        private double rands_brickField;
        
        private double rands_wastage_amount_in_randsField;
        
        private double rands_cartageField;
        
        private double commercial_rands_labourField;
        
        private double commercial_rands_cartageField;
        
        private double profitField;
        
        private double price_at_0Field;
        
        private double price_at_5Field;
        
        private double price_at_10Field;
        
        private double price_at_15Field;
        
        private double comm_priceField;
        
        private double extra_commissionField;
        
        private double special_commField;
        
        private double special_profField;
        
        private double special_overField;
        
        private double special_consField;
        
        private double brick_special_wastageField;
        
        private double brick_special_priceField;
        
        private double rands_override_extraField;
        
        private int automaticField;
        
        private int petrolField;
        
        private int cartage_stockField;
        
        private int rubbleField;
        
        private int profit_onlyField;
        
        private int brick_only_specialField;
        
        private int is_cartageField;
        
        private int allocated_toField;
        
        private int sealField;
        
        private int change_nameField;
        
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
        public string brick_type {
            get {
                return this.brick_typeField;
            }
            set {
                this.brick_typeField = value;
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
        public string last_updated {
            get {
                return this.last_updatedField;
            }
            set {
                this.last_updatedField = value;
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
        public string date_changed {
            get {
                return this.date_changedField;
            }
            set {
                this.date_changedField = value;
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
        public double extra_commission {
            get {
                return this.extra_commissionField;
            }
            set {
                this.extra_commissionField = value;
            }
        }
        
        /// <remarks/>
        public double special_comm {
            get {
                return this.special_commField;
            }
            set {
                this.special_commField = value;
            }
        }
        
        /// <remarks/>
        public double special_prof {
            get {
                return this.special_profField;
            }
            set {
                this.special_profField = value;
            }
        }
        
        /// <remarks/>
        public double special_over {
            get {
                return this.special_overField;
            }
            set {
                this.special_overField = value;
            }
        }
        
        /// <remarks/>
        public double special_cons {
            get {
                return this.special_consField;
            }
            set {
                this.special_consField = value;
            }
        }
        
        /// <remarks/>
        public double brick_special_wastage {
            get {
                return this.brick_special_wastageField;
            }
            set {
                this.brick_special_wastageField = value;
            }
        }
        
        /// <remarks/>
        public double brick_special_price {
            get {
                return this.brick_special_priceField;
            }
            set {
                this.brick_special_priceField = value;
            }
        }
        
        /// <remarks/>
        public double rands_override_extra {
            get {
                return this.rands_override_extraField;
            }
            set {
                this.rands_override_extraField = value;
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
        public int brick_only_special {
            get {
                return this.brick_only_specialField;
            }
            set {
                this.brick_only_specialField = value;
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
        
        /// <remarks/>
        public int allocated_to {
            get {
                return this.allocated_toField;
            }
            set {
                this.allocated_toField = value;
            }
        }
        
        /// <remarks/>
        public int seal {
            get {
                return this.sealField;
            }
            set {
                this.sealField = value;
            }
        }
        
        /// <remarks/>
        public int change_name {
            get {
                return this.change_nameField;
            }
            set {
                this.change_nameField = value;
            }
        }
    }
}

#pragma warning restore 1591
