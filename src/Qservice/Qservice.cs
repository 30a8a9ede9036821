#pragma warning disable 1591

namespace RaldeVik.Qservice {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Area {
        
        private int idField;
        
        private string nameField;
        
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Builder_Payments {
        
        private int idField;
        
        private long createdField;
        
        private long modifiedField;
        
        private string deletedField;
        
        private double total_labourField;
        
        private double paymentField;
        
        private double owingField;
        
        private string payment_datesField;
        
        private int orderField;
        
        private double sqmField;
        
        private double sandField;
        
        private int extra_jobField;
        
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public long created {
            get {
                return this.createdField;
            }
            set {
                this.createdField = value;
            }
        }
        
        public long modified {
            get {
                return this.modifiedField;
            }
            set {
                this.modifiedField = value;
            }
        }
        
        public string deleted {
            get {
                return this.deletedField;
            }
            set {
                this.deletedField = value;
            }
        }
        
        public double total_labour {
            get {
                return this.total_labourField;
            }
            set {
                this.total_labourField = value;
            }
        }
        
        public double payment {
            get {
                return this.paymentField;
            }
            set {
                this.paymentField = value;
            }
        }
        
        public double owing {
            get {
                return this.owingField;
            }
            set {
                this.owingField = value;
            }
        }
        
        public string payment_dates {
            get {
                return this.payment_datesField;
            }
            set {
                this.payment_datesField = value;
            }
        }
        
        public int order {
            get {
                return this.orderField;
            }
            set {
                this.orderField = value;
            }
        }
        
        public double sqm {
            get {
                return this.sqmField;
            }
            set {
                this.sqmField = value;
            }
        }
        
        public double sand {
            get {
                return this.sandField;
            }
            set {
                this.sandField = value;
            }
        }
        
        public int extra_job {
            get {
                return this.extra_jobField;
            }
            set {
                this.extra_jobField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Builder_Schedule {
        
        private int idField;
        
        private long createdField;
        
        private long modifiedField;
        
        private string deletedField;
        
        private int builder_idField;
        
        private string start_timeField;
        
        private string end_timeField;
        
        private int order_idField;
        
        private string nameField;
        
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public long created {
            get {
                return this.createdField;
            }
            set {
                this.createdField = value;
            }
        }
        
        public long modified {
            get {
                return this.modifiedField;
            }
            set {
                this.modifiedField = value;
            }
        }
        
        public string deleted {
            get {
                return this.deletedField;
            }
            set {
                this.deletedField = value;
            }
        }
        
        public int builder_id {
            get {
                return this.builder_idField;
            }
            set {
                this.builder_idField = value;
            }
        }
        
        public string start_time {
            get {
                return this.start_timeField;
            }
            set {
                this.start_timeField = value;
            }
        }
        
        public string end_time {
            get {
                return this.end_timeField;
            }
            set {
                this.end_timeField = value;
            }
        }
        
        public int order_id {
            get {
                return this.order_idField;
            }
            set {
                this.order_idField = value;
            }
        }
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Client {
        
        private int idField;
        
        private long createdField;
        
        private long modifiedField;
        
        private string deletedField;
        
        private string titleField;
        
        private string nameField;
        
        private string surnameField;
        
        private string telhField;
        
        private string telwField;
        
        private string telcField;
        
        private string emailField;
        
        private string numberField;
        
        private string streetField;
        
        private string complexField;
        
        private string areaField;
        
        private string suburbField;
        
        private string vatField;
        
        private string addressField;
        
        private string home_typeField;
        
        private string residential_commercialField;
        
        private string street_typeField;
        
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public long created {
            get {
                return this.createdField;
            }
            set {
                this.createdField = value;
            }
        }
        
        public long modified {
            get {
                return this.modifiedField;
            }
            set {
                this.modifiedField = value;
            }
        }
        
        public string deleted {
            get {
                return this.deletedField;
            }
            set {
                this.deletedField = value;
            }
        }
        
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string surname {
            get {
                return this.surnameField;
            }
            set {
                this.surnameField = value;
            }
        }
        
        public string telh {
            get {
                return this.telhField;
            }
            set {
                this.telhField = value;
            }
        }
        
        public string telw {
            get {
                return this.telwField;
            }
            set {
                this.telwField = value;
            }
        }
        
        public string telc {
            get {
                return this.telcField;
            }
            set {
                this.telcField = value;
            }
        }
        
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        public string number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
        
        public string street {
            get {
                return this.streetField;
            }
            set {
                this.streetField = value;
            }
        }
        
        public string complex {
            get {
                return this.complexField;
            }
            set {
                this.complexField = value;
            }
        }
        
        public string area {
            get {
                return this.areaField;
            }
            set {
                this.areaField = value;
            }
        }
        
        public string suburb {
            get {
                return this.suburbField;
            }
            set {
                this.suburbField = value;
            }
        }
        
        public string vat {
            get {
                return this.vatField;
            }
            set {
                this.vatField = value;
            }
        }
        
        public string address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        public string home_type {
            get {
                return this.home_typeField;
            }
            set {
                this.home_typeField = value;
            }
        }
        
        public string residential_commercial {
            get {
                return this.residential_commercialField;
            }
            set {
                this.residential_commercialField = value;
            }
        }
        
        public string street_type {
            get {
                return this.street_typeField;
            }
            set {
                this.street_typeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class CreditNote {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Credit_Note {
        
        private int idField;
        
        private long createdField;
        
        private long modifiedField;
        
        private string deletedField;
        
        private double amountField;
        
        private string noteField;
        
        private int jobcardField;
        
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public long created {
            get {
                return this.createdField;
            }
            set {
                this.createdField = value;
            }
        }
        
        public long modified {
            get {
                return this.modifiedField;
            }
            set {
                this.modifiedField = value;
            }
        }
        
        public string deleted {
            get {
                return this.deletedField;
            }
            set {
                this.deletedField = value;
            }
        }
        
        public double amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        public string note {
            get {
                return this.noteField;
            }
            set {
                this.noteField = value;
            }
        }
        
        public int jobcard {
            get {
                return this.jobcardField;
            }
            set {
                this.jobcardField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Efile {
        
        private int idField;
        
        private long createdField;
        
        private long modifiedField;
        
        private string deletedField;
        
        private int jobcardField;
        
        private int typeField;
        
        private byte[] fileField;
        
        private string extensionField;
        
        private string file_nameField;
        
        private string dateField;
        
        private int employeeField;
        
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public long created {
            get {
                return this.createdField;
            }
            set {
                this.createdField = value;
            }
        }
        
        public long modified {
            get {
                return this.modifiedField;
            }
            set {
                this.modifiedField = value;
            }
        }
        
        public string deleted {
            get {
                return this.deletedField;
            }
            set {
                this.deletedField = value;
            }
        }
        
        public int jobcard {
            get {
                return this.jobcardField;
            }
            set {
                this.jobcardField = value;
            }
        }
        
        public int type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] file {
            get {
                return this.fileField;
            }
            set {
                this.fileField = value;
            }
        }
        
        public string extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
            }
        }
        
        public string file_name {
            get {
                return this.file_nameField;
            }
            set {
                this.file_nameField = value;
            }
        }
        
        public string date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        public int employee {
            get {
                return this.employeeField;
            }
            set {
                this.employeeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Employee {
        
        private int idField;
        
        private long createdField;
        
        private long modifiedField;
        
        private string deletedField;
        
        private string employee_nameField;
        
        private string employee_roleField;
        
        private int maintenance_userField;
        
        private string passwordField;
        
        private string usernameField;
        
        private int view_financialsField;
        
        private string id_numberField;
        
        private string cellphone_numberField;
        
        private string alternative_contact_numberField;
        
        private string addressField;
        
        private string emailField;
        
        private string tax_numberField;
        
        private string bank_nameField;
        
        private string account_numberField;
        
        private string acount_typeField;
        
        private string branch_nameField;
        
        private string branch_codeField;
        
        private string hired_dateField;
        
        private string left_dateField;
        
        private int can_make_paymentsField;
        
        private int can_view_commField;
        
        private int can_invoiceField;
        
        private int can_view_profitField;
        
        private int can_change_datesField;
        
        private int can_delete_leadsField;
        
        private int can_create_leadsField;
        
        private int can_view_order_infoField;
        
        private int can_work_with_stockField;
        
        private int can_use_setupField;
        
        private int can_edit_ordersField;
        
        private int can_order_stockField;
        
        private int can_untick_paymentsField;
        
        private string vat_numberField;
        
        private string is_over_rideField;
        
        private string is_constructionField;
        
        private int remove_datesField;
        
        private int remove_stock_after_saveField;
        
        private int builder_linkField;
        
        private double builders_hour_rateField;
        
        private int can_edit_extraField;
        
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public long created {
            get {
                return this.createdField;
            }
            set {
                this.createdField = value;
            }
        }
        
        public long modified {
            get {
                return this.modifiedField;
            }
            set {
                this.modifiedField = value;
            }
        }
        
        public string deleted {
            get {
                return this.deletedField;
            }
            set {
                this.deletedField = value;
            }
        }
        
        public string employee_name {
            get {
                return this.employee_nameField;
            }
            set {
                this.employee_nameField = value;
            }
        }
        
        public string employee_role {
            get {
                return this.employee_roleField;
            }
            set {
                this.employee_roleField = value;
            }
        }
        
        public int maintenance_user {
            get {
                return this.maintenance_userField;
            }
            set {
                this.maintenance_userField = value;
            }
        }
        
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        public string username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        public int view_financials {
            get {
                return this.view_financialsField;
            }
            set {
                this.view_financialsField = value;
            }
        }
        
        public string id_number {
            get {
                return this.id_numberField;
            }
            set {
                this.id_numberField = value;
            }
        }
        
        public string cellphone_number {
            get {
                return this.cellphone_numberField;
            }
            set {
                this.cellphone_numberField = value;
            }
        }
        
        public string alternative_contact_number {
            get {
                return this.alternative_contact_numberField;
            }
            set {
                this.alternative_contact_numberField = value;
            }
        }
        
        public string address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        public string tax_number {
            get {
                return this.tax_numberField;
            }
            set {
                this.tax_numberField = value;
            }
        }
        
        public string bank_name {
            get {
                return this.bank_nameField;
            }
            set {
                this.bank_nameField = value;
            }
        }
        
        public string account_number {
            get {
                return this.account_numberField;
            }
            set {
                this.account_numberField = value;
            }
        }
        
        public string acount_type {
            get {
                return this.acount_typeField;
            }
            set {
                this.acount_typeField = value;
            }
        }
        
        public string branch_name {
            get {
                return this.branch_nameField;
            }
            set {
                this.branch_nameField = value;
            }
        }
        
        public string branch_code {
            get {
                return this.branch_codeField;
            }
            set {
                this.branch_codeField = value;
            }
        }
        
        public string hired_date {
            get {
                return this.hired_dateField;
            }
            set {
                this.hired_dateField = value;
            }
        }
        
        public string left_date {
            get {
                return this.left_dateField;
            }
            set {
                this.left_dateField = value;
            }
        }
        
        public int can_make_payments {
            get {
                return this.can_make_paymentsField;
            }
            set {
                this.can_make_paymentsField = value;
            }
        }
        
        public int can_view_comm {
            get {
                return this.can_view_commField;
            }
            set {
                this.can_view_commField = value;
            }
        }
        
        public int can_invoice {
            get {
                return this.can_invoiceField;
            }
            set {
                this.can_invoiceField = value;
            }
        }
        
        public int can_view_profit {
            get {
                return this.can_view_profitField;
            }
            set {
                this.can_view_profitField = value;
            }
        }
        
        public int can_change_dates {
            get {
                return this.can_change_datesField;
            }
            set {
                this.can_change_datesField = value;
            }
        }
        
        public int can_delete_leads {
            get {
                return this.can_delete_leadsField;
            }
            set {
                this.can_delete_leadsField = value;
            }
        }
        
        public int can_create_leads {
            get {
                return this.can_create_leadsField;
            }
            set {
                this.can_create_leadsField = value;
            }
        }
        
        public int can_view_order_info {
            get {
                return this.can_view_order_infoField;
            }
            set {
                this.can_view_order_infoField = value;
            }
        }
        
        public int can_work_with_stock {
            get {
                return this.can_work_with_stockField;
            }
            set {
                this.can_work_with_stockField = value;
            }
        }
        
        public int can_use_setup {
            get {
                return this.can_use_setupField;
            }
            set {
                this.can_use_setupField = value;
            }
        }
        
        public int can_edit_orders {
            get {
                return this.can_edit_ordersField;
            }
            set {
                this.can_edit_ordersField = value;
            }
        }
        
        public int can_order_stock {
            get {
                return this.can_order_stockField;
            }
            set {
                this.can_order_stockField = value;
            }
        }
        
        public int can_untick_payments {
            get {
                return this.can_untick_paymentsField;
            }
            set {
                this.can_untick_paymentsField = value;
            }
        }
        
        public string vat_number {
            get {
                return this.vat_numberField;
            }
            set {
                this.vat_numberField = value;
            }
        }
        
        public string is_over_ride {
            get {
                return this.is_over_rideField;
            }
            set {
                this.is_over_rideField = value;
            }
        }
        
        public string is_construction {
            get {
                return this.is_constructionField;
            }
            set {
                this.is_constructionField = value;
            }
        }
        
        public int remove_dates {
            get {
                return this.remove_datesField;
            }
            set {
                this.remove_datesField = value;
            }
        }
        
        public int remove_stock_after_save {
            get {
                return this.remove_stock_after_saveField;
            }
            set {
                this.remove_stock_after_saveField = value;
            }
        }
        
        public int builder_link {
            get {
                return this.builder_linkField;
            }
            set {
                this.builder_linkField = value;
            }
        }
        
        public double builders_hour_rate {
            get {
                return this.builders_hour_rateField;
            }
            set {
                this.builders_hour_rateField = value;
            }
        }
        
        public int can_edit_extra {
            get {
                return this.can_edit_extraField;
            }
            set {
                this.can_edit_extraField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Funds {
        
        private int idField;
        
        private long createdField;
        
        private long modifiedField;
        
        private string deletedField;
        
        private int paid_toField;
        
        private string dateField;
        
        private int employeeField;
        
        private string paying_toField;
        
        private string commentField;
        
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public long created {
            get {
                return this.createdField;
            }
            set {
                this.createdField = value;
            }
        }
        
        public long modified {
            get {
                return this.modifiedField;
            }
            set {
                this.modifiedField = value;
            }
        }
        
        public string deleted {
            get {
                return this.deletedField;
            }
            set {
                this.deletedField = value;
            }
        }
        
        public int paid_to {
            get {
                return this.paid_toField;
            }
            set {
                this.paid_toField = value;
            }
        }
        
        public string date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        public int employee {
            get {
                return this.employeeField;
            }
            set {
                this.employeeField = value;
            }
        }
        
        public string paying_to {
            get {
                return this.paying_toField;
            }
            set {
                this.paying_toField = value;
            }
        }
        
        public string comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class General_Advance {
        
        private int idField;
        
        private long createdField;
        
        private long modifiedField;
        
        private string deletedField;
        
        private int employeeField;
        
        private double amountField;
        
        private double advance_returnedField;
        
        private string date_paidField;
        
        private string historyField;
        
        private int generalField;
        
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public long created {
            get {
                return this.createdField;
            }
            set {
                this.createdField = value;
            }
        }
        
        public long modified {
            get {
                return this.modifiedField;
            }
            set {
                this.modifiedField = value;
            }
        }
        
        public string deleted {
            get {
                return this.deletedField;
            }
            set {
                this.deletedField = value;
            }
        }
        
        public int employee {
            get {
                return this.employeeField;
            }
            set {
                this.employeeField = value;
            }
        }
        
        public double amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        public double advance_returned {
            get {
                return this.advance_returnedField;
            }
            set {
                this.advance_returnedField = value;
            }
        }
        
        public string date_paid {
            get {
                return this.date_paidField;
            }
            set {
                this.date_paidField = value;
            }
        }
        
        public string history {
            get {
                return this.historyField;
            }
            set {
                this.historyField = value;
            }
        }
        
        public int general {
            get {
                return this.generalField;
            }
            set {
                this.generalField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Global {
        
        private int idField;
        
        private long createdField;
        
        private long modifiedField;
        
        private string deletedField;
        
        private string maintenance_passwordField;
        
        private string regionField;
        
        private string contact_numberField;
        
        private string addressField;
        
        private string email_addressField;
        
        private string name_to_print_on_orderField;
        
        private int versionField;
        
        private int use_builder_scheduleField;
        
        private int use_new_orderingField;
        
        private string address_1Field;
        
        private string address_2Field;
        
        private string address_3Field;
        
        private string address_4Field;
        
        private string address_5Field;
        
        private string vat_numField;
        
        private string bank_detailsField;
        
        private string admin_passwordField;
        
        private double approvalsField;
        
        private double average_sizeField;
        
        private double salesField;
        
        private string invoice_emailField;
        
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public long created {
            get {
                return this.createdField;
            }
            set {
                this.createdField = value;
            }
        }
        
        public long modified {
            get {
                return this.modifiedField;
            }
            set {
                this.modifiedField = value;
            }
        }
        
        public string deleted {
            get {
                return this.deletedField;
            }
            set {
                this.deletedField = value;
            }
        }
        
        public string maintenance_password {
            get {
                return this.maintenance_passwordField;
            }
            set {
                this.maintenance_passwordField = value;
            }
        }
        
        public string region {
            get {
                return this.regionField;
            }
            set {
                this.regionField = value;
            }
        }
        
        public string contact_number {
            get {
                return this.contact_numberField;
            }
            set {
                this.contact_numberField = value;
            }
        }
        
        public string address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        public string email_address {
            get {
                return this.email_addressField;
            }
            set {
                this.email_addressField = value;
            }
        }
        
        public string name_to_print_on_order {
            get {
                return this.name_to_print_on_orderField;
            }
            set {
                this.name_to_print_on_orderField = value;
            }
        }
        
        public int version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        public int use_builder_schedule {
            get {
                return this.use_builder_scheduleField;
            }
            set {
                this.use_builder_scheduleField = value;
            }
        }
        
        public int use_new_ordering {
            get {
                return this.use_new_orderingField;
            }
            set {
                this.use_new_orderingField = value;
            }
        }
        
        public string address_1 {
            get {
                return this.address_1Field;
            }
            set {
                this.address_1Field = value;
            }
        }
        
        public string address_2 {
            get {
                return this.address_2Field;
            }
            set {
                this.address_2Field = value;
            }
        }
        
        public string address_3 {
            get {
                return this.address_3Field;
            }
            set {
                this.address_3Field = value;
            }
        }
        
        public string address_4 {
            get {
                return this.address_4Field;
            }
            set {
                this.address_4Field = value;
            }
        }
        
        public string address_5 {
            get {
                return this.address_5Field;
            }
            set {
                this.address_5Field = value;
            }
        }
        
        public string vat_num {
            get {
                return this.vat_numField;
            }
            set {
                this.vat_numField = value;
            }
        }
        
        public string bank_details {
            get {
                return this.bank_detailsField;
            }
            set {
                this.bank_detailsField = value;
            }
        }
        
        public string admin_password {
            get {
                return this.admin_passwordField;
            }
            set {
                this.admin_passwordField = value;
            }
        }
        
        public double approvals {
            get {
                return this.approvalsField;
            }
            set {
                this.approvalsField = value;
            }
        }
        
        public double average_size {
            get {
                return this.average_sizeField;
            }
            set {
                this.average_sizeField = value;
            }
        }
        
        public double sales {
            get {
                return this.salesField;
            }
            set {
                this.salesField = value;
            }
        }
        
        public string invoice_email {
            get {
                return this.invoice_emailField;
            }
            set {
                this.invoice_emailField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Hear_about_us {
        
        private int idField;
        
        private long createdField;
        
        private long modifiedField;
        
        private string deletedField;
        
        private string nameField;
        
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public long created {
            get {
                return this.createdField;
            }
            set {
                this.createdField = value;
            }
        }
        
        public long modified {
            get {
                return this.modifiedField;
            }
            set {
                this.modifiedField = value;
            }
        }
        
        public string deleted {
            get {
                return this.deletedField;
            }
            set {
                this.deletedField = value;
            }
        }
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
}

#pragma warning restore 1591
