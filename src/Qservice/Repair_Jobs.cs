#pragma warning disable 1591

namespace RaldeVik.Qservice {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Repair_Jobs {
        
        private int idField;
        
        private long createdField;
        
        private long modifiedField;
        
        private string deletedField;
        
        private int orderField;
        
        private double discountField;
        
        private int stockField;
        
        private string stock_codeField;
        
        private double total_priceField;
        
        private double rands_labourField;
        
        private double rands_brickField;
        
        private double rands_wastage_amount_in_randsField;
        
        private double rands_cartageField;
        
        private double rands_fundsField;
        
        private double rands_constructionField;
        
        private double rands_commissionField;
        
        private double rands_overrideField;
        
        private double rands_profitField;
        
        private double rands_overField;
        
        private int completedField;
        
        private int stock_typeField;
        
        private double squares_soldField;
        
        private double squares_to_orderField;
        
        private double bricks_to_orderField;
        
        private double quantityField;
        
        private double wastage_quantityField;
        
        private double stock_to_order_priceField;
        
        private double petrol_amountField;
        
        private double sold_atField;
        
        private double actual_commField;
        
        private double actual_overrideField;
        
        private double actual_profitField;
        
        private int balanced_to_percentField;
        
        private double balanced_to_new_job_priceField;
        
        private double actual_sold_atField;
        
        private int fuField;
        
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
        public int order {
            get {
                return this.orderField;
            }
            set {
                this.orderField = value;
            }
        }
        
        /// <remarks/>
        public double discount {
            get {
                return this.discountField;
            }
            set {
                this.discountField = value;
            }
        }
        
        /// <remarks/>
        public int stock {
            get {
                return this.stockField;
            }
            set {
                this.stockField = value;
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
        public double total_price {
            get {
                return this.total_priceField;
            }
            set {
                this.total_priceField = value;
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
        public double rands_funds {
            get {
                return this.rands_fundsField;
            }
            set {
                this.rands_fundsField = value;
            }
        }
        
        /// <remarks/>
        public double rands_construction {
            get {
                return this.rands_constructionField;
            }
            set {
                this.rands_constructionField = value;
            }
        }
        
        /// <remarks/>
        public double rands_commission {
            get {
                return this.rands_commissionField;
            }
            set {
                this.rands_commissionField = value;
            }
        }
        
        /// <remarks/>
        public double rands_override {
            get {
                return this.rands_overrideField;
            }
            set {
                this.rands_overrideField = value;
            }
        }
        
        /// <remarks/>
        public double rands_profit {
            get {
                return this.rands_profitField;
            }
            set {
                this.rands_profitField = value;
            }
        }
        
        /// <remarks/>
        public double rands_over {
            get {
                return this.rands_overField;
            }
            set {
                this.rands_overField = value;
            }
        }
        
        /// <remarks/>
        public int completed {
            get {
                return this.completedField;
            }
            set {
                this.completedField = value;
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
        public double squares_sold {
            get {
                return this.squares_soldField;
            }
            set {
                this.squares_soldField = value;
            }
        }
        
        /// <remarks/>
        public double squares_to_order {
            get {
                return this.squares_to_orderField;
            }
            set {
                this.squares_to_orderField = value;
            }
        }
        
        /// <remarks/>
        public double bricks_to_order {
            get {
                return this.bricks_to_orderField;
            }
            set {
                this.bricks_to_orderField = value;
            }
        }
        
        /// <remarks/>
        public double quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        /// <remarks/>
        public double wastage_quantity {
            get {
                return this.wastage_quantityField;
            }
            set {
                this.wastage_quantityField = value;
            }
        }
        
        /// <remarks/>
        public double stock_to_order_price {
            get {
                return this.stock_to_order_priceField;
            }
            set {
                this.stock_to_order_priceField = value;
            }
        }
        
        /// <remarks/>
        public double petrol_amount {
            get {
                return this.petrol_amountField;
            }
            set {
                this.petrol_amountField = value;
            }
        }
        
        /// <remarks/>
        public double sold_at {
            get {
                return this.sold_atField;
            }
            set {
                this.sold_atField = value;
            }
        }
        
        /// <remarks/>
        public double actual_comm {
            get {
                return this.actual_commField;
            }
            set {
                this.actual_commField = value;
            }
        }
        
        /// <remarks/>
        public double actual_override {
            get {
                return this.actual_overrideField;
            }
            set {
                this.actual_overrideField = value;
            }
        }
        
        /// <remarks/>
        public double actual_profit {
            get {
                return this.actual_profitField;
            }
            set {
                this.actual_profitField = value;
            }
        }
        
        /// <remarks/>
        public int balanced_to_percent {
            get {
                return this.balanced_to_percentField;
            }
            set {
                this.balanced_to_percentField = value;
            }
        }
        
        /// <remarks/>
        public double balanced_to_new_job_price {
            get {
                return this.balanced_to_new_job_priceField;
            }
            set {
                this.balanced_to_new_job_priceField = value;
            }
        }
        
        /// <remarks/>
        public double actual_sold_at {
            get {
                return this.actual_sold_atField;
            }
            set {
                this.actual_sold_atField = value;
            }
        }
        
        /// <remarks/>
        public int fu {
            get {
                return this.fuField;
            }
            set {
                this.fuField = value;
            }
        }
    }
}

#pragma warning restore 1591
