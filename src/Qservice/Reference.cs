namespace RaldeVik.Qservice {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Leads {
        
        private int idField;
        
        private long createdField;
        
        private long modifiedField;
        
        private string deletedField;
        
        private string area_to_paveField;
        
        private int locationField;
        
        private string loaded_byField;
        
        private string loaded_dateField;
        
        private string lead_typeField;
        
        private string allocated_toField;
        
        private int allocated_to_employee_idField;
        
        private string appointment_dateField;
        
        private string follow_up_dateField;
        
        private int soldField;
        
        private int completeField;
        
        private string commentField;
        
        private string titleField;
        
        private string first_namesField;
        
        private string surnameField;
        
        private string street_numberField;
        
        private string street_nameField;
        
        private string street_typeField;
        
        private string complex_nameField;
        
        private string suburbField;
        
        private string townField;
        
        private string home_typeField;
        
        private string home_telField;
        
        private string work_telField;
        
        private string cell_telField;
        
        private string vat_numberField;
        
        private string addressField;
        
        private string lead_sourceField;
        
        private string email_addressField;
        
        private string residential_or_commercialField;
        
        private int hear_about_usField;
        
        private int clientField;
        
        private int non_leadField;
        
        private int is_companyField;
        
        private string company_nameField;
        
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
        public string area_to_pave {
            get {
                return this.area_to_paveField;
            }
            set {
                this.area_to_paveField = value;
            }
        }
        
        /// <remarks/>
        public int location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        /// <remarks/>
        public string loaded_by {
            get {
                return this.loaded_byField;
            }
            set {
                this.loaded_byField = value;
            }
        }
        
        /// <remarks/>
        public string loaded_date {
            get {
                return this.loaded_dateField;
            }
            set {
                this.loaded_dateField = value;
            }
        }
        
        /// <remarks/>
        public string lead_type {
            get {
                return this.lead_typeField;
            }
            set {
                this.lead_typeField = value;
            }
        }
        
        /// <remarks/>
        public string allocated_to {
            get {
                return this.allocated_toField;
            }
            set {
                this.allocated_toField = value;
            }
        }
        
        /// <remarks/>
        public int allocated_to_employee_id {
            get {
                return this.allocated_to_employee_idField;
            }
            set {
                this.allocated_to_employee_idField = value;
            }
        }
        
        /// <remarks/>
        public string appointment_date {
            get {
                return this.appointment_dateField;
            }
            set {
                this.appointment_dateField = value;
            }
        }
        
        /// <remarks/>
        public string follow_up_date {
            get {
                return this.follow_up_dateField;
            }
            set {
                this.follow_up_dateField = value;
            }
        }
        
        /// <remarks/>
        public int sold {
            get {
                return this.soldField;
            }
            set {
                this.soldField = value;
            }
        }
        
        /// <remarks/>
        public int complete {
            get {
                return this.completeField;
            }
            set {
                this.completeField = value;
            }
        }
        
        /// <remarks/>
        public string comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
        
        /// <remarks/>
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        public string first_names {
            get {
                return this.first_namesField;
            }
            set {
                this.first_namesField = value;
            }
        }
        
        /// <remarks/>
        public string surname {
            get {
                return this.surnameField;
            }
            set {
                this.surnameField = value;
            }
        }
        
        /// <remarks/>
        public string street_number {
            get {
                return this.street_numberField;
            }
            set {
                this.street_numberField = value;
            }
        }
        
        /// <remarks/>
        public string street_name {
            get {
                return this.street_nameField;
            }
            set {
                this.street_nameField = value;
            }
        }
        
        /// <remarks/>
        public string street_type {
            get {
                return this.street_typeField;
            }
            set {
                this.street_typeField = value;
            }
        }
        
        /// <remarks/>
        public string complex_name {
            get {
                return this.complex_nameField;
            }
            set {
                this.complex_nameField = value;
            }
        }
        
        /// <remarks/>
        public string suburb {
            get {
                return this.suburbField;
            }
            set {
                this.suburbField = value;
            }
        }
        
        /// <remarks/>
        public string town {
            get {
                return this.townField;
            }
            set {
                this.townField = value;
            }
        }
        
        /// <remarks/>
        public string home_type {
            get {
                return this.home_typeField;
            }
            set {
                this.home_typeField = value;
            }
        }
        
        /// <remarks/>
        public string home_tel {
            get {
                return this.home_telField;
            }
            set {
                this.home_telField = value;
            }
        }
        
        /// <remarks/>
        public string work_tel {
            get {
                return this.work_telField;
            }
            set {
                this.work_telField = value;
            }
        }
        
        /// <remarks/>
        public string cell_tel {
            get {
                return this.cell_telField;
            }
            set {
                this.cell_telField = value;
            }
        }
        
        /// <remarks/>
        public string vat_number {
            get {
                return this.vat_numberField;
            }
            set {
                this.vat_numberField = value;
            }
        }
        
        /// <remarks/>
        public string address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        /// <remarks/>
        public string lead_source {
            get {
                return this.lead_sourceField;
            }
            set {
                this.lead_sourceField = value;
            }
        }
        
        /// <remarks/>
        public string email_address {
            get {
                return this.email_addressField;
            }
            set {
                this.email_addressField = value;
            }
        }
        
        /// <remarks/>
        public string residential_or_commercial {
            get {
                return this.residential_or_commercialField;
            }
            set {
                this.residential_or_commercialField = value;
            }
        }
        
        /// <remarks/>
        public int hear_about_us {
            get {
                return this.hear_about_usField;
            }
            set {
                this.hear_about_usField = value;
            }
        }
        
        /// <remarks/>
        public int client {
            get {
                return this.clientField;
            }
            set {
                this.clientField = value;
            }
        }
        
        /// <remarks/>
        public int non_lead {
            get {
                return this.non_leadField;
            }
            set {
                this.non_leadField = value;
            }
        }
        
        /// <remarks/>
        public int is_company {
            get {
                return this.is_companyField;
            }
            set {
                this.is_companyField = value;
            }
        }
        
        /// <remarks/>
        public string company_name {
            get {
                return this.company_nameField;
            }
            set {
                this.company_nameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Order_Stock {
        
        private int idField;
        
        private long createdField;
        
        private long modifiedField;
        
        private string deletedField;
        
        private string supplierField;
        
        private int stock_idField;
        
        private double quantityField;
        
        private double priceField;
        
        private int orderedField;
        
        private string emailadressField;
        
        private string jobsField;
        
        private string stockNameField;
        
        private double cartageField;
        
        private int order_idField;
        
        private double stock_priceField;
        
        private double extra_priceField;
        
        private double extra_quantityField;
        
        private int job_idField;
        
        private double extra_cartage_priceField;
        
        private double extra_brick_priceField;
        
        private string commentsField;
        
        private int remove_from_stock_to_orderField;
        
        private double rubble_orderField;
        
        private int is_rubbleField;
        
        private double extra_new_quantityField;
        
        private double extra_new_priceField;
        
        private string new_nameField;
        
        private string new_emailField;
        
        private int is_new_per_thousandField;
        
        private string truck_sizeField;
        
        private int split_orderedField;
        
        private int is_ghostField;
        
        private int ghost_createdField;
        
        private double bought_priceField;
        
        private int vo_jobField;
        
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
        public string supplier {
            get {
                return this.supplierField;
            }
            set {
                this.supplierField = value;
            }
        }
        
        /// <remarks/>
        public int stock_id {
            get {
                return this.stock_idField;
            }
            set {
                this.stock_idField = value;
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
        public double price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        /// <remarks/>
        public int ordered {
            get {
                return this.orderedField;
            }
            set {
                this.orderedField = value;
            }
        }
        
        /// <remarks/>
        public string emailadress {
            get {
                return this.emailadressField;
            }
            set {
                this.emailadressField = value;
            }
        }
        
        /// <remarks/>
        public string jobs {
            get {
                return this.jobsField;
            }
            set {
                this.jobsField = value;
            }
        }
        
        /// <remarks/>
        public string stockName {
            get {
                return this.stockNameField;
            }
            set {
                this.stockNameField = value;
            }
        }
        
        /// <remarks/>
        public double cartage {
            get {
                return this.cartageField;
            }
            set {
                this.cartageField = value;
            }
        }
        
        /// <remarks/>
        public int order_id {
            get {
                return this.order_idField;
            }
            set {
                this.order_idField = value;
            }
        }
        
        /// <remarks/>
        public double stock_price {
            get {
                return this.stock_priceField;
            }
            set {
                this.stock_priceField = value;
            }
        }
        
        /// <remarks/>
        public double extra_price {
            get {
                return this.extra_priceField;
            }
            set {
                this.extra_priceField = value;
            }
        }
        
        /// <remarks/>
        public double extra_quantity {
            get {
                return this.extra_quantityField;
            }
            set {
                this.extra_quantityField = value;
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
        public double extra_cartage_price {
            get {
                return this.extra_cartage_priceField;
            }
            set {
                this.extra_cartage_priceField = value;
            }
        }
        
        /// <remarks/>
        public double extra_brick_price {
            get {
                return this.extra_brick_priceField;
            }
            set {
                this.extra_brick_priceField = value;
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
        public int remove_from_stock_to_order {
            get {
                return this.remove_from_stock_to_orderField;
            }
            set {
                this.remove_from_stock_to_orderField = value;
            }
        }
        
        /// <remarks/>
        public double rubble_order {
            get {
                return this.rubble_orderField;
            }
            set {
                this.rubble_orderField = value;
            }
        }
        
        /// <remarks/>
        public int is_rubble {
            get {
                return this.is_rubbleField;
            }
            set {
                this.is_rubbleField = value;
            }
        }
        
        /// <remarks/>
        public double extra_new_quantity {
            get {
                return this.extra_new_quantityField;
            }
            set {
                this.extra_new_quantityField = value;
            }
        }
        
        /// <remarks/>
        public double extra_new_price {
            get {
                return this.extra_new_priceField;
            }
            set {
                this.extra_new_priceField = value;
            }
        }
        
        /// <remarks/>
        public string new_name {
            get {
                return this.new_nameField;
            }
            set {
                this.new_nameField = value;
            }
        }
        
        /// <remarks/>
        public string new_email {
            get {
                return this.new_emailField;
            }
            set {
                this.new_emailField = value;
            }
        }
        
        /// <remarks/>
        public int is_new_per_thousand {
            get {
                return this.is_new_per_thousandField;
            }
            set {
                this.is_new_per_thousandField = value;
            }
        }
        
        /// <remarks/>
        public string truck_size {
            get {
                return this.truck_sizeField;
            }
            set {
                this.truck_sizeField = value;
            }
        }
        
        /// <remarks/>
        public int split_ordered {
            get {
                return this.split_orderedField;
            }
            set {
                this.split_orderedField = value;
            }
        }
        
        /// <remarks/>
        public int is_ghost {
            get {
                return this.is_ghostField;
            }
            set {
                this.is_ghostField = value;
            }
        }
        
        /// <remarks/>
        public int ghost_created {
            get {
                return this.ghost_createdField;
            }
            set {
                this.ghost_createdField = value;
            }
        }
        
        /// <remarks/>
        public double bought_price {
            get {
                return this.bought_priceField;
            }
            set {
                this.bought_priceField = value;
            }
        }
        
        /// <remarks/>
        public int vo_job {
            get {
                return this.vo_jobField;
            }
            set {
                this.vo_jobField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Payments {
        
        private int idField;
        
        private long createdField;
        
        private long modifiedField;
        
        private string deletedField;
        
        private int jobcardField;
        
        private string dateField;
        
        private double amountField;
        
        private double contractField;
        
        private string employeeField;
        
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
        public string date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        /// <remarks/>
        public double amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        /// <remarks/>
        public double contract {
            get {
                return this.contractField;
            }
            set {
                this.contractField = value;
            }
        }
        
        /// <remarks/>
        public string employee {
            get {
                return this.employeeField;
            }
            set {
                this.employeeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Profit {
        
        private int idField;
        
        private long createdField;
        
        private long modifiedField;
        
        private string deletedField;
        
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
    }
}
