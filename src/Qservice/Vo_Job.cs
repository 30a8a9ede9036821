#pragma warning disable 1591

namespace RaldeVik.Qservice {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Vo_Job {
        
        private int idField;
        
        private long createdField;
        
        private long modifiedField;
        
        private string deletedField;
        
        private double priceField;
        
        private int voField;
        
        private int orderField;
        
        private int stockField;
        
        private string stock_codeField;
        
        private double rands_labourField;
        
        private double rands_brickField;
        
        private double rands_cartageField;
        
        private double quantityField;
        
        private int converted_fuField;
        
        private double alteredField;
        
        private double wastageField;
        
        private double fundsField;
        
        private double constructionField;
        
        private double commField;
        
        private double overField;
        
        private double profField;
        
        private double balanced_to_percentField;
        
        private double balanced_to_new_job_priceField;
        
        private int extra_stockField;
        
        private double discountField;
        
        private double actual_commField;
        
        private double actual_overrideField;
        
        private double actual_profitField;
        
        private double price_0Field;
        
        private double price_5Field;
        
        private double price_10Field;
        
        private double price_15Field;
        
        private double comm_0Field;
        
        private double comm_5Field;
        
        private double comm_10Field;
        
        private double comm_15Field;
        
        private double over_0Field;
        
        private double over_5Field;
        
        private double over_10Field;
        
        private double over_15Field;
        
        private double prof_0Field;
        
        private double prof_5Field;
        
        private double prof_10Field;
        
        private double prof_15Field;
        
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
        public double price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        /// <remarks/>
        public int vo {
            get {
                return this.voField;
            }
            set {
                this.voField = value;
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
        public double rands_cartage {
            get {
                return this.rands_cartageField;
            }
            set {
                this.rands_cartageField = value;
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
        public int converted_fu {
            get {
                return this.converted_fuField;
            }
            set {
                this.converted_fuField = value;
            }
        }
        
        /// <remarks/>
        public double altered {
            get {
                return this.alteredField;
            }
            set {
                this.alteredField = value;
            }
        }
        
        /// <remarks/>
        public double wastage {
            get {
                return this.wastageField;
            }
            set {
                this.wastageField = value;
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
        public double comm {
            get {
                return this.commField;
            }
            set {
                this.commField = value;
            }
        }
        
        /// <remarks/>
        public double over {
            get {
                return this.overField;
            }
            set {
                this.overField = value;
            }
        }
        
        /// <remarks/>
        public double prof {
            get {
                return this.profField;
            }
            set {
                this.profField = value;
            }
        }
        
        /// <remarks/>
        public double balanced_to_percent {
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
        public int extra_stock {
            get {
                return this.extra_stockField;
            }
            set {
                this.extra_stockField = value;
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
        public double price_0 {
            get {
                return this.price_0Field;
            }
            set {
                this.price_0Field = value;
            }
        }
        
        /// <remarks/>
        public double price_5 {
            get {
                return this.price_5Field;
            }
            set {
                this.price_5Field = value;
            }
        }
        
        /// <remarks/>
        public double price_10 {
            get {
                return this.price_10Field;
            }
            set {
                this.price_10Field = value;
            }
        }
        
        /// <remarks/>
        public double price_15 {
            get {
                return this.price_15Field;
            }
            set {
                this.price_15Field = value;
            }
        }
        
        /// <remarks/>
        public double comm_0 {
            get {
                return this.comm_0Field;
            }
            set {
                this.comm_0Field = value;
            }
        }
        
        /// <remarks/>
        public double comm_5 {
            get {
                return this.comm_5Field;
            }
            set {
                this.comm_5Field = value;
            }
        }
        
        /// <remarks/>
        public double comm_10 {
            get {
                return this.comm_10Field;
            }
            set {
                this.comm_10Field = value;
            }
        }
        
        /// <remarks/>
        public double comm_15 {
            get {
                return this.comm_15Field;
            }
            set {
                this.comm_15Field = value;
            }
        }
        
        /// <remarks/>
        public double over_0 {
            get {
                return this.over_0Field;
            }
            set {
                this.over_0Field = value;
            }
        }
        
        /// <remarks/>
        public double over_5 {
            get {
                return this.over_5Field;
            }
            set {
                this.over_5Field = value;
            }
        }
        
        /// <remarks/>
        public double over_10 {
            get {
                return this.over_10Field;
            }
            set {
                this.over_10Field = value;
            }
        }
        
        /// <remarks/>
        public double over_15 {
            get {
                return this.over_15Field;
            }
            set {
                this.over_15Field = value;
            }
        }
        
        /// <remarks/>
        public double prof_0 {
            get {
                return this.prof_0Field;
            }
            set {
                this.prof_0Field = value;
            }
        }
        
        /// <remarks/>
        public double prof_5 {
            get {
                return this.prof_5Field;
            }
            set {
                this.prof_5Field = value;
            }
        }
        
        /// <remarks/>
        public double prof_10 {
            get {
                return this.prof_10Field;
            }
            set {
                this.prof_10Field = value;
            }
        }
        
        /// <remarks/>
        public double prof_15 {
            get {
                return this.prof_15Field;
            }
            set {
                this.prof_15Field = value;
            }
        }
    }
}

#pragma warning restore 1591
