#pragma warning disable 1591

namespace RaldeVik.Qservice {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Supplier {
        
        private int idField;
        
        private long createdField;
        
        private long modifiedField;
        
        private string deletedField;
        
        private string supplier_codeField;
        
        private string supplier_nameField;
        
        private string emailField;
        
        private string contact_nameField;
        
        private string email2Field;
        
        private int supplier_idField;
        
        private int specialsField;
        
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
        public string supplier_code {
            get {
                return this.supplier_codeField;
            }
            set {
                this.supplier_codeField = value;
            }
        }
        
        /// <remarks/>
        public string supplier_name {
            get {
                return this.supplier_nameField;
            }
            set {
                this.supplier_nameField = value;
            }
        }
        
        /// <remarks/>
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        /// <remarks/>
        public string contact_name {
            get {
                return this.contact_nameField;
            }
            set {
                this.contact_nameField = value;
            }
        }
        
        /// <remarks/>
        public string email2 {
            get {
                return this.email2Field;
            }
            set {
                this.email2Field = value;
            }
        }
        
        /// <remarks/>
        public int supplier_id {
            get {
                return this.supplier_idField;
            }
            set {
                this.supplier_idField = value;
            }
        }
        
        /// <remarks/>
        public int specials {
            get {
                return this.specialsField;
            }
            set {
                this.specialsField = value;
            }
        }
    }
}

#pragma warning restore 1591
