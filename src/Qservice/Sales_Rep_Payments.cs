#pragma warning disable 1591

namespace RaldeVik.Qservice {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Sales_Rep_Payments {
        
        private int idField;
        
        private long createdField;
        
        private long modifiedField;
        
        private string deletedField;
        
        private int sr_idField;
        
        private string date_paidField;
        
        private string amountField;
        
        private int jobcardField;
        
        private string advancedField;
        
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
        public int sr_id {
            get {
                return this.sr_idField;
            }
            set {
                this.sr_idField = value;
            }
        }
        
        /// <remarks/>
        public string date_paid {
            get {
                return this.date_paidField;
            }
            set {
                this.date_paidField = value;
            }
        }
        
        /// <remarks/>
        public string amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        /// <remarks/>
        public int jobcard {
            get {
                return this.jobcardField;
            }
            set {
                this.jobcardField = value;
            }
        }
        
        /// <remarks/>
        public string advanced {
            get {
                return this.advancedField;
            }
            set {
                this.advancedField = value;
            }
        }
    }
}

#pragma warning restore 1591
