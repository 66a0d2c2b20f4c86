/*
 * Declares plain property classes, each holding one record of the item-group, stock, item-master,
 * payment, sales-invoice, max-MRP or store feeds, with no behaviour of their own. Value fields are
 * mostly nullable, so a field that a feed record leaves out stays null rather than taking a
 * default. The load tests expect exactly that, for example for a stock record with no manufacture
 * date. The only non-nullable value fields are Id, Spd_Id, DrugId and Store_Id.
 */
using System;

namespace VELBEZA.CPOS.DAL.DBHelper
{
    // The data layer's entity classes that the mappers fill. TinyMapper pairs properties by name, so
    // each property is named and typed as the model property that fills it.

    public class MedicineCategoryMaster
    {
        public String Mcm_Code { get; set; }
        public String Mcm_Name { get; set; }
        public DateTime? Mcm_LastUpdatedDt { get; set; }
        /// <summary>
        /// Nullable, yet the item-group tests expect true on every loaded category, although those
        /// records carry no status element at all.
        /// </summary>
        public Boolean? Mcm_IsActive { get; set; }
    }

    public class MedicineStockDetail
    {
        public String Isd_Item_Code { get; set; }
        public String Isd_Warehouse_Code { get; set; }
        /// <summary>
        /// Decimal, read from text such as 12.5 in the tests; the dates below are expected as
        /// Gregorian dates even when the host culture uses another calendar.
        /// </summary>
        public Decimal? Isd_Qty { get; set; }
        public String Isd_Batch_No { get; set; }
        public DateTime? Isd_Last_Updated { get; set; }
        public DateTime? Isd_Mfg_Date { get; set; }
        public DateTime? Isd_Exp_Date { get; set; }
    }

    public class MedicineMaster
    {
        public Int64 Id { get; set; }
        public String Mm_Code { get; set; }
        public String Mm_Name { get; set; }
        public String Mm_HsnCode { get; set; }
        public Int32? Mm_MtmId { get; set; }
        /// <summary>
        /// The item-master test expects its ItemGroupCode of 7 to arrive here as the number 7.
        /// </summary>
        public Int32? Mm_MgmId { get; set; }
        public Int32? Mm_McmId { get; set; }
        public Int32? Mm_LmId { get; set; }
        public Decimal? Mm_SaleRate { get; set; }
        public Decimal? Mm_PurRate { get; set; }
        public Decimal? Mm_MRP { get; set; }
        /// <summary>
        /// Only an exact uppercase Y is expected to give true; the tests expect a lowercase y to
        /// give false, not null.
        /// </summary>
        public Boolean? Mm_IsActive { get; set; }
        public String Mm_BarCode { get; set; }
        public String Mm_SapItemId { get; set; }
        public String Mm_SapCode { get; set; }
        public DateTime? Mm_LastUpdatedDate { get; set; }
        public Int32? Mm_PurUomId { get; set; }
        public Int32? Mm_SalesUomId { get; set; }
        public Decimal? Mm_TaxPercent { get; set; }
        public Decimal? Mm_PurRatio { get; set; }
        public Decimal? Mm_SalesRatio { get; set; }
        public String Mm_SalesUom { get; set; }
        public String Mm_PurUom { get; set; }
        public String Mm_ItemSubGroup { get; set; }
        public String Mm_ManufactureBy { get; set; }
        public String MM_PackSize { get; set; }
        public String Mm_UnitSize { get; set; }
        public String Mm_Primary_Size { get; set; }
        public String Mm_Second_Size { get; set; }
        public String Mm_Tertairy_Size { get; set; }
        public String Mm_Schedule { get; set; }
    }

    public class PaymentOutstandingDetail
    {
        public String Pod_Store_Code { get; set; }
        /// <summary>
        /// Nullable: the tests' second outstanding record has only a store code and still loads.
        /// </summary>
        public Decimal? Pod_Amount { get; set; }
        public DateTime? Pod_Date { get; set; }
        public DateTime? Pod_LastUpdatedDate { get; set; }
    }

    public class InvoicePendingPayment
    {
        public String Ipp_Store_Code { get; set; }
        /// <summary>
        /// Invoice numbers are Int64 here, while the sales invoice header keeps its number as
        /// Decimal in Sih_No.
        /// </summary>
        public Int64? Ipp_Invoice_No { get; set; }
        public Decimal? Ipp_Total_Amt { get; set; }
        public Decimal? Ipp_Paid_Amt { get; set; }
        public Decimal? Ipp_Adj_Amt { get; set; }
        public DateTime? Ipp_Last_Updated { get; set; }
    }

    public class StorePaymentDetail
    {
        public Int64 Spd_Id { get; set; }
        public String Spd_Store_Code { get; set; }
        /// <summary>
        /// The receipt number 77 in the tests arrives as a long; a record without a receipt date
        /// leaves Spd_Pay_Rec_Date null.
        /// </summary>
        public Int64? Spd_Pay_Rec_No { get; set; }
        public DateTime? Spd_Pay_Rec_Date { get; set; }
        public Decimal? Spd_Pay_Amt { get; set; }
        public DateTime? Spd_Last_Updated { get; set; }
    }

    public class SalesInvoiceHeader
    {
        public String Sih_Store_Code { get; set; }
        /// <summary>
        /// Decimal rather than an integer type; the tests expect invoice numbers 9001 and 9002
        /// here.
        /// </summary>
        public Decimal? Sih_No { get; set; }
        public DateTime? Sih_Date { get; set; }
        public String Sih_Sales_Order_No { get; set; }
        public String Sih_Po_No { get; set; }
        public Decimal? Sih_SubTotal { get; set; }
        public Decimal? Sih_Total { get; set; }
        public DateTime? Sih_LastUpdated { get; set; }
        public Decimal? Sih_Disc_Per { get; set; }
        public Decimal? Sih_DiscAmount { get; set; }
        /// <summary>
        /// The tests expect a malformed due date or LR date, such as month 13, to make header
        /// mapping throw FormatException rather than leave these fields null.
        /// </summary>
        public DateTime? Sih_DueDate { get; set; }
        public Decimal? Sih_Sgst_Amt { get; set; }
        public Decimal? Sih_Cgst_Amt { get; set; }
        public Decimal? Sih_Igst_Amt { get; set; }
        public Decimal? Sih_Total_Tax { get; set; }
        public String Sih_Docket_No { get; set; }
        public String Sih_Transporter_Name { get; set; }
        public String Sih_Lr_No { get; set; }
        public DateTime? Sih_Lr_Date { get; set; }
        public String Sih_Ref_key { get; set; }
        public String Sih_Doc_No { get; set; }
    }

    public class SalesInvoiceItemDetail
    {
        public Int64? Sid_Sih_Key { get; set; }
        public Int32? Sid_SrNo { get; set; }
        public String Sid_Item_Code { get; set; }
        public Decimal? Sid_Item_MRP { get; set; }
        /// <summary>
        /// Expiry and manufacture dates come from the line's own date text; for example, 2028-01-31
        /// becomes 31 January 2028 in the tests.
        /// </summary>
        public DateTime? Sid_ExpDate { get; set; }
        public Decimal? Sid_Qty { get; set; }
        public Decimal? Sid_Item_Rate { get; set; }
        public Decimal? Sid_SubTotal { get; set; }
        public Decimal? Sid_Total { get; set; }
        public DateTime? Sid_MnfDate { get; set; }
        public Decimal? Sid_Disc { get; set; }
        public Decimal? Sid_DiscAmount { get; set; }
        public Decimal? Sid_Free_Qty { get; set; }
        public Int32? Sid_UomId { get; set; }
        public Decimal? Sid_Sgst_Per { get; set; }
        public Decimal? Sid_Cgst_Per { get; set; }
        public Decimal? Sid_Igst_Per { get; set; }
        public String Sid_Batch_No { get; set; }
        public String Sid_MnfName { get; set; }
        public DateTime? Sid_LastUpdated { get; set; }
    }

    public class MaxMRP
    {
        public String DrugCode { get; set; }
        public Int64 DrugId { get; set; }
        public String InventoryUOMString { get; set; }
        public Decimal? MaximumMRP { get; set; }
        /// <summary>
        /// Int16, so the tests compare a tax percent of 12 as the short value 12.
        /// </summary>
        public Int16? TaxPercentage { get; set; }
    }

    public class Store_Detail
    {
        public Int64 Store_Id { get; set; }
        /// <summary>
        /// Holds the store code; the tests expect a record's Code element here, while Store_Name
        /// takes its Name.
        /// </summary>
        public String StoreNo { get; set; }
        public String Store_Name { get; set; }
        public String Store_Contact_Person { get; set; }
        public String Address { get; set; }
        public String State { get; set; }
        public String Pincode { get; set; }
        public String Email_ID { get; set; }
        public String Mobile_No { get; set; }
        public String GST_NO { get; set; }
        public String FileNo { get; set; }
        public String Category { get; set; }
        public String Aadhar_No { get; set; }
        public String Bank_AccountNo { get; set; }
        public String Bank_Name { get; set; }
        public String Bank_IFSCCode { get; set; }
        public String MainCategory { get; set; }
        public String SalesEmployeeName { get; set; }
        public String SubCategory { get; set; }
        public String ZonalManager { get; set; }
        public String Zone { get; set; }
        /// <summary>
        /// The store test expects the licence value named DrugLic20 to land in this first licence
        /// field.
        /// </summary>
        public String Store_Drug_LIC1 { get; set; }
        public String Store_Drug_LIC2 { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
