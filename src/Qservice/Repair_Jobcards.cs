#pragma warning disable 1591

namespace RaldeVik.Qservice {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Repair_Jobcard {
        
        private int idField;
        
        private long createdField;
        
        private long modifiedField;
        
        private string deletedField;
        
        private string area_to_paveField;
        
        private int locationField;
        
        private string loaded_byField;
        
        private string loaded_dateField;
        
        private string allocated_toField;
        
        private int allocated_to_employee_idField;
        
        private string appointment_dateField;
        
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
        
        private string email_addressField;
        
        private string residential_or_commercialField;
        
        private int leadField;
        
        private double amount_outstandingField;
        
        private string area_m_to_paveField;
        
        private string buildersField;
        
        private double depositField;
        
        private string contract_dateField;
        
        private string approval_dateField;
        
        private string bricks_on_site_dateField;
        
        private string starting_dateField;
        
        private string completion_dateField;
        
        private string pending_until_dateField;
        
        private string due_dateField;
        
        private string guarantee_from_dateField;
        
        private string guarantee_to_dateField;
        
        private int builder_invoicedField;
        
        private int sales_rep_invoicedField;
        
        private double payment_dueField;
        
        private double payment_madeField;
        
        private double contract_priceField;
        
        private double paving_totalField;
        
        private double extra_totalField;
        
        private double sale_priceField;
        
        private double vatField;
        
        private double paving_comField;
        
        private double extra_comField;
        
        private double over_quote_comField;
        
        private double total_comField;
        
        private double salvage_metresField;
        
        private double actual_metresField;
        
        private double company_metresField;
        
        private double difference_metresField;
        
        private double discountField;
        
        private string lead_sourceField;
        
        private int extra_approvedField;
        
        private int sign_off_apporvedField;
        
        private int petrol_paidField;
        
        private string actual_commentsField;
        
        private double extra_cartageField;
        
        private double extra_brick_addedField;
        
        private double profitField;
        
        private double override_amountField;
        
        private string date_createdField;
        
        private int override_paidField;
        
        private double approved_extra_amountField;
        
        private double total_deductionsField;
        
        private int construction_allocated_toField;
        
        private double total_constructionField;
        
        private double total_fundsField;
        
        private int lockedField;
        
        private string petrol_paid_dateField;
        
        private string builder_paid_dateField;
        
        private string override_paid_dateField;
        
        private string sales_rep_paid_dateField;
        
        private string est_start_dateField;
        
        private string est_completion_dateField;
        
        private double est_start_depositField;
        
        private double est_completion_final_paymentField;
        
        private string cash_flow_commentsField;
        
        private double cartage_profitField;
        
        private double brick_profitField;
        
        private int construction_paidField;
        
        private string construction_paid_dateField;
        
        private int funds_paidField;
        
        private string funds_paid_dateField;
        
        private double est_actual_depositField;
        
        private double est_actual_final_paymentField;
        
        private double total_fuField;
        
        private int clientField;
        
        private double advancedField;
        
        private int new_orderField;
        
        private string advanced_dateField;
        
        private float balanced_remainingField;
        
        private int repair_jobcardField;
        
        private string repair_startField;
        
        private string repair_completeField;
        
        private int repair_completedField;
        
        private int repair_canceledField;
        
        private string repair_commentsField;
        
        private int jobcard_idField;
        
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
        public int lead {
            get {
                return this.leadField;
            }
            set {
                this.leadField = value;
            }
        }
        
        /// <remarks/>
        public double amount_outstanding {
            get {
                return this.amount_outstandingField;
            }
            set {
                this.amount_outstandingField = value;
            }
        }
        
        /// <remarks/>
        public string area_m_to_pave {
            get {
                return this.area_m_to_paveField;
            }
            set {
                this.area_m_to_paveField = value;
            }
        }
        
        /// <remarks/>
        public string builders {
            get {
                return this.buildersField;
            }
            set {
                this.buildersField = value;
            }
        }
        
        /// <remarks/>
        public double deposit {
            get {
                return this.depositField;
            }
            set {
                this.depositField = value;
            }
        }
        
        /// <remarks/>
        public string contract_date {
            get {
                return this.contract_dateField;
            }
            set {
                this.contract_dateField = value;
            }
        }
        
        /// <remarks/>
        public string approval_date {
            get {
                return this.approval_dateField;
            }
            set {
                this.approval_dateField = value;
            }
        }
        
        /// <remarks/>
        public string bricks_on_site_date {
            get {
                return this.bricks_on_site_dateField;
            }
            set {
                this.bricks_on_site_dateField = value;
            }
        }
        
        /// <remarks/>
        public string starting_date {
            get {
                return this.starting_dateField;
            }
            set {
                this.starting_dateField = value;
            }
        }
        
        /// <remarks/>
        public string completion_date {
            get {
                return this.completion_dateField;
            }
            set {
                this.completion_dateField = value;
            }
        }
        
        /// <remarks/>
        public string pending_until_date {
            get {
                return this.pending_until_dateField;
            }
            set {
                this.pending_until_dateField = value;
            }
        }
        
        /// <remarks/>
        public string due_date {
            get {
                return this.due_dateField;
            }
            set {
                this.due_dateField = value;
            }
        }
        
        /// <remarks/>
        public string guarantee_from_date {
            get {
                return this.guarantee_from_dateField;
            }
            set {
                this.guarantee_from_dateField = value;
            }
        }
        
        /// <remarks/>
        public string guarantee_to_date {
            get {
                return this.guarantee_to_dateField;
            }
            set {
                this.guarantee_to_dateField = value;
            }
        }
        
        /// <remarks/>
        public int builder_invoiced {
            get {
                return this.builder_invoicedField;
            }
            set {
                this.builder_invoicedField = value;
            }
        }
        
        /// <remarks/>
        public int sales_rep_invoiced {
            get {
                return this.sales_rep_invoicedField;
            }
            set {
                this.sales_rep_invoicedField = value;
            }
        }
        
        /// <remarks/>
        public double payment_due {
            get {
                return this.payment_dueField;
            }
            set {
                this.payment_dueField = value;
            }
        }
        
        /// <remarks/>
        public double payment_made {
            get {
                return this.payment_madeField;
            }
            set {
                this.payment_madeField = value;
            }
        }
        
        /// <remarks/>
        public double contract_price {
            get {
                return this.contract_priceField;
            }
            set {
                this.contract_priceField = value;
            }
        }
        
        /// <remarks/>
        public double paving_total {
            get {
                return this.paving_totalField;
            }
            set {
                this.paving_totalField = value;
            }
        }
        
        /// <remarks/>
        public double extra_total {
            get {
                return this.extra_totalField;
            }
            set {
                this.extra_totalField = value;
            }
        }
        
        /// <remarks/>
        public double sale_price {
            get {
                return this.sale_priceField;
            }
            set {
                this.sale_priceField = value;
            }
        }
        
        /// <remarks/>
        public double vat {
            get {
                return this.vatField;
            }
            set {
                this.vatField = value;
            }
        }
        
        /// <remarks/>
        public double paving_com {
            get {
                return this.paving_comField;
            }
            set {
                this.paving_comField = value;
            }
        }
        
        /// <remarks/>
        public double extra_com {
            get {
                return this.extra_comField;
            }
            set {
                this.extra_comField = value;
            }
        }
        
        /// <remarks/>
        public double over_quote_com {
            get {
                return this.over_quote_comField;
            }
            set {
                this.over_quote_comField = value;
            }
        }
        
        /// <remarks/>
        public double total_com {
            get {
                return this.total_comField;
            }
            set {
                this.total_comField = value;
            }
        }
        
        /// <remarks/>
        public double salvage_metres {
            get {
                return this.salvage_metresField;
            }
            set {
                this.salvage_metresField = value;
            }
        }
        
        /// <remarks/>
        public double actual_metres {
            get {
                return this.actual_metresField;
            }
            set {
                this.actual_metresField = value;
            }
        }
        
        /// <remarks/>
        public double company_metres {
            get {
                return this.company_metresField;
            }
            set {
                this.company_metresField = value;
            }
        }
        
        /// <remarks/>
        public double difference_metres {
            get {
                return this.difference_metresField;
            }
            set {
                this.difference_metresField = value;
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
        public string lead_source {
            get {
                return this.lead_sourceField;
            }
            set {
                this.lead_sourceField = value;
            }
        }
        
        /// <remarks/>
        public int extra_approved {
            get {
                return this.extra_approvedField;
            }
            set {
                this.extra_approvedField = value;
            }
        }
        
        /// <remarks/>
        public int sign_off_apporved {
            get {
                return this.sign_off_apporvedField;
            }
            set {
                this.sign_off_apporvedField = value;
            }
        }
        
        /// <remarks/>
        public int petrol_paid {
            get {
                return this.petrol_paidField;
            }
            set {
                this.petrol_paidField = value;
            }
        }
        
        /// <remarks/>
        public string actual_comments {
            get {
                return this.actual_commentsField;
            }
            set {
                this.actual_commentsField = value;
            }
        }
        
        /// <remarks/>
        public double extra_cartage {
            get {
                return this.extra_cartageField;
            }
            set {
                this.extra_cartageField = value;
            }
        }
        
        /// <remarks/>
        public double extra_brick_added {
            get {
                return this.extra_brick_addedField;
            }
            set {
                this.extra_brick_addedField = value;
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
        public double override_amount {
            get {
                return this.override_amountField;
            }
            set {
                this.override_amountField = value;
            }
        }
        
        /// <remarks/>
        public string date_created {
            get {
                return this.date_createdField;
            }
            set {
                this.date_createdField = value;
            }
        }
        
        /// <remarks/>
        public int override_paid {
            get {
                return this.override_paidField;
            }
            set {
                this.override_paidField = value;
            }
        }
        
        /// <remarks/>
        public double approved_extra_amount {
            get {
                return this.approved_extra_amountField;
            }
            set {
                this.approved_extra_amountField = value;
            }
        }
        
        /// <remarks/>
        public double total_deductions {
            get {
                return this.total_deductionsField;
            }
            set {
                this.total_deductionsField = value;
            }
        }
        
        /// <remarks/>
        public int construction_allocated_to {
            get {
                return this.construction_allocated_toField;
            }
            set {
                this.construction_allocated_toField = value;
            }
        }
        
        /// <remarks/>
        public double total_construction {
            get {
                return this.total_constructionField;
            }
            set {
                this.total_constructionField = value;
            }
        }
        
        /// <remarks/>
        public double total_funds {
            get {
                return this.total_fundsField;
            }
            set {
                this.total_fundsField = value;
            }
        }
        
        /// <remarks/>
        public int locked {
            get {
                return this.lockedField;
            }
            set {
                this.lockedField = value;
            }
        }
        
        /// <remarks/>
        public string petrol_paid_date {
            get {
                return this.petrol_paid_dateField;
            }
            set {
                this.petrol_paid_dateField = value;
            }
        }
        
        /// <remarks/>
        public string builder_paid_date {
            get {
                return this.builder_paid_dateField;
            }
            set {
                this.builder_paid_dateField = value;
            }
        }
        
        /// <remarks/>
        public string override_paid_date {
            get {
                return this.override_paid_dateField;
            }
            set {
                this.override_paid_dateField = value;
            }
        }
        
        /// <remarks/>
        public string sales_rep_paid_date {
            get {
                return this.sales_rep_paid_dateField;
            }
            set {
                this.sales_rep_paid_dateField = value;
            }
        }
        
        /// <remarks/>
        public string est_start_date {
            get {
                return this.est_start_dateField;
            }
            set {
                this.est_start_dateField = value;
            }
        }
        
        /// <remarks/>
        public string est_completion_date {
            get {
                return this.est_completion_dateField;
            }
            set {
                this.est_completion_dateField = value;
            }
        }
        
        /// <remarks/>
        public double est_start_deposit {
            get {
                return this.est_start_depositField;
            }
            set {
                this.est_start_depositField = value;
            }
        }
        
        /// <remarks/>
        public double est_completion_final_payment {
            get {
                return this.est_completion_final_paymentField;
            }
            set {
                this.est_completion_final_paymentField = value;
            }
        }
        
        /// <remarks/>
        public string cash_flow_comments {
            get {
                return this.cash_flow_commentsField;
            }
            set {
                this.cash_flow_commentsField = value;
            }
        }
        
        /// <remarks/>
        public double cartage_profit {
            get {
                return this.cartage_profitField;
            }
            set {
                this.cartage_profitField = value;
            }
        }
        
        /// <remarks/>
        public double brick_profit {
            get {
                return this.brick_profitField;
            }
            set {
                this.brick_profitField = value;
            }
        }
        
        /// <remarks/>
        public int construction_paid {
            get {
                return this.construction_paidField;
            }
            set {
                this.construction_paidField = value;
            }
        }
        
        /// <remarks/>
        public string construction_paid_date {
            get {
                return this.construction_paid_dateField;
            }
            set {
                this.construction_paid_dateField = value;
            }
        }
        
        /// <remarks/>
        public int funds_paid {
            get {
                return this.funds_paidField;
            }
            set {
                this.funds_paidField = value;
            }
        }
        
        /// <remarks/>
        public string funds_paid_date {
            get {
                return this.funds_paid_dateField;
            }
            set {
                this.funds_paid_dateField = value;
            }
        }
        
        /// <remarks/>
        public double est_actual_deposit {
            get {
                return this.est_actual_depositField;
            }
            set {
                this.est_actual_depositField = value;
            }
        }
        
        /// <remarks/>
        public double est_actual_final_payment {
            get {
                return this.est_actual_final_paymentField;
            }
            set {
                this.est_actual_final_paymentField = value;
            }
        }
        
        /// <remarks/>
        public double total_fu {
            get {
                return this.total_fuField;
            }
            set {
                this.total_fuField = value;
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
        public double advanced {
            get {
                return this.advancedField;
            }
            set {
                this.advancedField = value;
            }
        }
        
        /// <remarks/>
        public int new_order {
            get {
                return this.new_orderField;
            }
            set {
                this.new_orderField = value;
            }
        }
        
        /// <remarks/>
        public string advanced_date {
            get {
                return this.advanced_dateField;
            }
            set {
                this.advanced_dateField = value;
            }
        }
        
        /// <remarks/>
        public float balanced_remaining {
            get {
                return this.balanced_remainingField;
            }
            set {
                this.balanced_remainingField = value;
            }
        }
        
        /// <remarks/>
        public int repair_jobcard {
            get {
                return this.repair_jobcardField;
            }
            set {
                this.repair_jobcardField = value;
            }
        }
        
        /// <remarks/>
        public string repair_start {
            get {
                return this.repair_startField;
            }
            set {
                this.repair_startField = value;
            }
        }
        
        /// <remarks/>
        public string repair_complete {
            get {
                return this.repair_completeField;
            }
            set {
                this.repair_completeField = value;
            }
        }
        
        /// <remarks/>
        public int repair_completed {
            get {
                return this.repair_completedField;
            }
            set {
                this.repair_completedField = value;
            }
        }
        
        /// <remarks/>
        public int repair_canceled {
            get {
                return this.repair_canceledField;
            }
            set {
                this.repair_canceledField = value;
            }
        }
        
        /// <remarks/>
        public string repair_comments {
            get {
                return this.repair_commentsField;
            }
            set {
                this.repair_commentsField = value;
            }
        }
        
        /// <remarks/>
        public int jobcard_id {
            get {
                return this.jobcard_idField;
            }
            set {
                this.jobcard_idField = value;
            }
        }
    }
}

#pragma warning restore 1591
