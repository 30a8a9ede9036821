#pragma warning disable 1591

namespace RaldeVik.Qservice {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Sand {
        
        private int idField;
        
        private long createdField;
        
        private long modifiedField;
        
        private string deletedField;
        
        private int jobcardField;
        
        private double priceField;
        
        private double price_inc_vatField;
        
        private double loadField;
        
        private int printedField;
        
        private int supplierField;
        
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
        public int jobcard {
            get {
                return this.jobcardField;
            }
            set {
                this.jobcardField = value;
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
        public double price_inc_vat {
            get {
                return this.price_inc_vatField;
            }
            set {
                this.price_inc_vatField = value;
            }
        }
        
        /// <remarks/>
        public double load {
            get {
                return this.loadField;
            }
            set {
                this.loadField = value;
            }
        }
        
        /// <remarks/>
        public int printed {
            get {
                return this.printedField;
            }
            set {
                this.printedField = value;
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
    }
}

#pragma warning restore 1591
