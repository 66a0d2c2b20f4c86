/*
 * Data classes that XmlSerializer maps to a namespaced list of sales invoices. The root holds
 * repeated header elements, each header has an Items element, and that element holds repeated
 * child elements for the invoice lines. Headers carry store, numbers, amounts, discount, tax
 * totals and transport details exactly as received, and no amount is computed here. Most dates are
 * kept as text and parsed on demand by get-only properties, which XmlSerializer skips because they
 * have no setter, while InvDate is bound straight to a DateTime?. Last-updated properties return
 * the current local time on each read.
 */
namespace Cpos.XmlCore.Models
{
    using System;
    using System.Globalization;
    using System.Xml.Serialization;

    /// <summary>
    /// The root name and namespace must both match for deserialization; otherwise XmlSerializer
    /// throws before reading any invoice.
    /// </summary>
    [XmlRootAttribute("ArrayOfSalesInvoiceGetItemsDetailsHeaderAPI",
    Namespace = "http://schemas.datacontract.org/2004/07/SAR_INCOMING_API.Models",
    ElementName = "ArrayOfSalesInvoiceGetItemsDetailsHeaderAPI")]
    [Serializable()]
    public class ArrayOfSales
    {
        private SalesInvoiceHeaderModel[] headerDetailsField;

        /// <summary>
        /// Header elements repeat directly under the root with no wrapper, and each becomes one
        /// array entry in document order.
        /// </summary>
        [XmlElement("SalesInvoiceGetItemsDetailsHeaderAPI")]
        public SalesInvoiceHeaderModel[] headerDetails
        {
            get
            {
                return this.headerDetailsField;
            }
            set
            {
                this.headerDetailsField = value;
            }
        }
    }

    /// <summary>
    /// Each XmlElement string is the element name matched in the XML, so spellings such as
    /// TransporterNamet and RefrenceNo must stay exactly as written for those values to bind.
    /// </summary>
    [Serializable()]
    public class SalesInvoiceHeaderModel
    {


        /// <summary>
        /// Text from StoreCode. An empty element gives an empty string, while an absent one leaves
        /// null.
        /// </summary>
        private string _Sih_Store_Code;

        /// <summary>
        /// InvDocNum binds to a decimal?, so a value containing letters fails deserialization,
        /// while InvDocEntry below is kept as free text.
        /// </summary>
        private decimal? _Sih_No;


        /// <summary>
        /// Unlike the other dates, this is held as DateTime? and bound directly, so the InvDate
        /// text must be in an XML schema date or dateTime form. Text that only Convert.ToDateTime
        /// would accept makes deserialization throw instead of failing later at a read.
        /// </summary>
        private DateTime? _Sih_Date;

        private string _Sih_Sales_Order_No;

        private string _Sih_Po_No;

        /// <summary>
        /// Nullable amounts stay null when their element is absent, and serializing writes no
        /// element for a null amount, so null and zero stay distinguishable.
        /// </summary>
        private decimal? _Sih_SubTotal;

        private decimal? _Sih_Total;

        private decimal? _Sih_Disc_Per;

        private decimal? _Sih_DiscAmount;

        private string _Sih_Duedate;

        private decimal? _Sih_Sgst_Amt;

        private decimal? _Sih_CGst_Amt;

        private decimal? _Sih_IGst_Amt;

        private decimal? _Sih_Total_Tax;

        /// <summary>
        /// Docket, transporter and LR number are free text copied as sent, with no format check.
        /// </summary>
        private string _Sih_Docket_No;

        private string _Sih_Transporter_Name;

        private string _Sih_Lr_No;

        private string _Sih_Lr_Date;

        private string _Sih_Ref_key;

        private string _Sih_Doc_No;

        /// <summary>
        /// Holds the Items wrapper, not the line array itself. A header without an Items element
        /// leaves this null, so code must check it before reaching ItemDetails.
        /// </summary>
        private SalesInvoiceItemDetailModels salesInvoiceDetailsField;


        [XmlElement("StoreCode")]
        public string Sih_Store_Code
        {
            get
            {
                return this._Sih_Store_Code;
            }
            set
            {
                this._Sih_Store_Code = value;
            }
        }

        [XmlElement("InvDocNum")]
        public decimal? Sih_No
        {
            get
            {
                return this._Sih_No;
            }
            set
            {
                this._Sih_No = value;
            }
        }

        [XmlElement("InvDate")]
        public DateTime? Sih_Date
        {
            get
            {
                return this._Sih_Date;
            }
            set
            {
                this._Sih_Date = value;
            }
        }

        [XmlElement("OrderNo")]
        public string Sih_Sales_Order_No
        {
            get
            {
                return this._Sih_Sales_Order_No;
            }
            set
            {
                this._Sih_Sales_Order_No = value;
            }
        }

        [XmlElement("OurPoNo")]
        public string Sih_Po_No
        {
            get
            {
                return this._Sih_Po_No;
            }
            set
            {
                this._Sih_Po_No = value;
            }
        }

        /// <summary>
        /// GrossAmount and NetAmount are stored exactly as sent; nothing here checks that net
        /// equals gross less discount plus tax.
        /// </summary>
        [XmlElement("GrossAmount")]
        public decimal? Sih_SubTotal
        {
            get
            {
                return this._Sih_SubTotal;
            }
            set
            {
                this._Sih_SubTotal = value;
            }
        }

        [XmlElement("NetAmount")]
        public decimal? Sih_Total
        {
            get
            {
                return this._Sih_Total;
            }
            set
            {
                this._Sih_Total = value;
            }
        }

        /// <summary>
        /// No setter and XmlIgnore, so it is never written or read. Each get returns DateTime.Now
        /// in local time, so repeated reads give different values.
        /// </summary>
        [XmlIgnore]
        public DateTime? Sih_LastUpdated
        {
            get
            {
                return DateTime.Now;
            }
        }

        /// <summary>
        /// DiscPer and DiscAmount are both kept as sent; neither is derived from the other.
        /// </summary>
        [XmlElement("DiscPer")]
        public decimal? Sih_Disc_Per
        {
            get
            {
                return this._Sih_Disc_Per;
            }
            set
            {
                this._Sih_Disc_Per = value;
            }
        }

        [XmlElement("DiscAmount")]
        public decimal? Sih_DiscAmount
        {
            get
            {
                return this._Sih_DiscAmount;
            }
            set
            {
                this._Sih_DiscAmount = value;
            }
        }

        /// <summary>
        /// String-backed so that any due-date text survives deserialization; Sih_DueDate turns it
        /// into a date later.
        /// </summary>
        [XmlElement("DueDate")]
        public String DueDate
        {
            get
            {
                return this._Sih_Duedate;
            }
            set
            {
                this._Sih_Duedate = value;
            }
        }

        /// <summary>
        /// Not marked XmlIgnore, yet it has no setter, so XmlSerializer leaves it out. Blank gives
        /// null. Text is parsed with the invariant culture, and text that fails to parse throws.
        /// </summary>
        public DateTime? Sih_DueDate
        {
            get
            {
                if (!String.IsNullOrWhiteSpace(this._Sih_Duedate))
                {
                    return Convert.ToDateTime(this._Sih_Duedate, CultureInfo.InvariantCulture);
                }
                else
                {
                    return null;
                }
            }

        }

        /// <summary>
        /// The three tax totals and TotalTax are independent inputs, and no sum is enforced between
        /// them.
        /// </summary>
        [XmlElement("TotalSGSTAmount")]
        public decimal? Sih_Sgst_Amt
        {
            get
            {
                return this._Sih_Sgst_Amt;
            }
            set
            {
                this._Sih_Sgst_Amt = value;
            }
        }

        [XmlElement("TotalCGSTAmount")]
        public decimal? Sih_Cgst_Amt
        {
            get
            {
                return this._Sih_CGst_Amt;
            }
            set
            {
                this._Sih_CGst_Amt = value;
            }
        }

        [XmlElement("TotalIGSTAmount")]
        public decimal? Sih_Igst_Amt
        {
            get
            {
                return this._Sih_IGst_Amt;
            }
            set
            {
                this._Sih_IGst_Amt = value;
            }
        }

        [XmlElement("TotalTax")]
        public decimal? Sih_Total_Tax
        {
            get
            {
                return this._Sih_Total_Tax;
            }
            set
            {
                this._Sih_Total_Tax = value;
            }
        }

        [XmlElement("DocketNo")]
        public string Sih_Docket_No
        {
            get
            {
                return this._Sih_Docket_No;
            }
            set
            {
                this._Sih_Docket_No = value;
            }
        }

        [XmlElement("TransporterNamet")]
        public string Sih_Transporter_Name
        {
            get
            {
                return this._Sih_Transporter_Name;
            }
            set
            {
                this._Sih_Transporter_Name = value;
            }
        }

        [XmlElement("LrNo")]
        public string Sih_Lr_No
        {
            get
            {
                return this._Sih_Lr_No;
            }
            set
            {
                this._Sih_Lr_No = value;
            }
        }

        /// <summary>
        /// Holds the LrDate text, which Sih_Lr_Date parses on demand.
        /// </summary>
        [XmlElement("LrDate")]
        public string LrDate
        {
            get
            {
                return this._Sih_Lr_Date;
            }
            set
            {
                this._Sih_Lr_Date = value;
            }
        }

        /// <summary>
        /// Same rules as Sih_DueDate: blank gives null, and unparseable text throws.
        /// </summary>
        public DateTime? Sih_Lr_Date
        {
            get
            {
                if (!String.IsNullOrWhiteSpace(this._Sih_Lr_Date))
                {
                    return Convert.ToDateTime(this._Sih_Lr_Date, CultureInfo.InvariantCulture);
                }
                else
                {
                    return null;
                }
            }
        }

        [XmlElement("RefrenceNo")]
        public string Sih_Ref_key
        {
            get
            {
                return this._Sih_Ref_key;
            }
            set
            {
                this._Sih_Ref_key = value;
            }
        }



        /// <summary>
        /// Free text, so non-numeric InvDocEntry values pass through unchanged, unlike the numeric
        /// InvDocNum.
        /// </summary>
        [XmlElement("InvDocEntry")]
        public string Sih_Doc_No
        {
            get
            {
                return this._Sih_Doc_No;
            }
            set
            {
                this._Sih_Doc_No = value;
            }
        }

        /// <summary>
        /// Items wraps the child elements, and the XmlElement inside SalesInvoiceItemDetailModels
        /// names the repeated line element.
        /// </summary>
        [XmlElement("Items")]
        public SalesInvoiceItemDetailModels salesInvoiceDetails
        {
            get
            {
                return this.salesInvoiceDetailsField;
            }
            set
            {
                this.salesInvoiceDetailsField = value;
            }
        }
    }

    /// <summary>
    /// Wrapper for the Items element: each SalesInvoiceGetItemsDetailsChildAPI element inside it
    /// becomes one ItemDetails entry, in document order.
    /// </summary>
    public class SalesInvoiceItemDetailModels
    {
        private SalesInvoiceItemDetailModel[] itemdetailsField;

        [XmlElement("SalesInvoiceGetItemsDetailsChildAPI")]
        public SalesInvoiceItemDetailModel[] ItemDetails
        {
            get
            {
                return this.itemdetailsField;
            }
            set
            {
                this.itemdetailsField = value;
            }
        }

    }


    /// <summary>
    /// One invoice line. Element names such as NetAmount, DiscPer and DiscAmount repeat the
    /// header's names without clashing, because they are matched inside the child element, not the
    /// header.
    /// </summary>
    public class SalesInvoiceItemDetailModel
    {
        private long? _Sid_Sih_Key;

        private int? _Sid_SrNo;

        private string _Sid_Item_Code;

        private decimal? _Sid_Item_MRP;


        private decimal? _Sid_Qty;

        private decimal? _Sid_Item_Rate;

        private decimal? _Sid_SubTotal;

        private decimal? _Sid_Total;

        private string _Mnf_Date;

        private decimal? _Sid_Disc;

        private decimal? _Sid_DiscAmount;

        private decimal? _Sid_Free_Qty;

        private int? _Sid_UomId;

        private string _Uom;

        private decimal? _Sid_Sgst_Per;

        private decimal? _Sid_Cgst_Per;

        private decimal? _Sid_Igst_Per;

        private string _Sid_Batch_No;

        private string _Sid_ExpDate;

        private string _Sid_MnfName;

        /// <summary>
        /// Has no XmlElement attribute but is public with a setter, so XmlSerializer still binds
        /// it, to an element named Sid_Sih_Key. Nothing in these classes copies a value into it
        /// from the header.
        /// </summary>
        public long? Sid_Sih_Key
        {
            get
            {
                return this._Sid_Sih_Key;
            }
            set
            {
                this._Sid_Sih_Key = value;
            }
        }

        /// <summary>
        /// The InvNo element is read as int?, so a decimal or out-of-range value fails
        /// deserialization.
        /// </summary>
        [XmlElement("InvNo")]
        public int? Sid_SrNo
        {
            get
            {
                return this._Sid_SrNo;
            }
            set
            {
                this._Sid_SrNo = value;
            }
        }

        [XmlElement("ItemCode")]
        public string Sid_Item_Code
        {
            get
            {
                return this._Sid_Item_Code;
            }
            set
            {
                this._Sid_Item_Code = value;
            }
        }

        /// <summary>
        /// MRP is kept apart from ItemRate, and the line rate is not checked against it.
        /// </summary>
        [XmlElement("ItemMRP")]
        public decimal? Sid_Item_MRP
        {
            get
            {
                return this._Sid_Item_MRP;
            }
            set
            {
                this._Sid_Item_MRP = value;
            }
        }

        /// <summary>
        /// Expiry text as received; Sid_ExpDate parses it when read.
        /// </summary>
        [XmlElement("ExpiryDate")]
        public string ExpDate
        {
            get
            {
                return this._Sid_ExpDate;
            }
            set
            {
                this._Sid_ExpDate = value;
            }
        }

        /// <summary>
        /// No setter, so it is not serialized. Blank gives null; unparseable text throws on every
        /// read, as the header dates do.
        /// </summary>
        public DateTime? Sid_ExpDate
        {
            get
            {
                if (!String.IsNullOrWhiteSpace(this._Sid_ExpDate))
                {
                    return Convert.ToDateTime(this._Sid_ExpDate, CultureInfo.InvariantCulture);
                }
                else
                {
                    return null;
                }
            }
        }

        [XmlElement("ItemQty")]
        public decimal? Sid_Qty
        {
            get
            {
                return this._Sid_Qty;
            }
            set
            {
                this._Sid_Qty = value;
            }
        }
        [XmlElement("ItemRate")]
        public decimal? Sid_Item_Rate
        {
            get
            {
                return this._Sid_Item_Rate;
            }
            set
            {
                this._Sid_Item_Rate = value;
            }
        }

        /// <summary>
        /// ItemGrossAmount and NetAmount are taken as sent, not recomputed from quantity, rate,
        /// discount and tax percentages.
        /// </summary>
        [XmlElement("ItemGrossAmount")]
        public decimal? Sid_SubTotal
        {
            get
            {
                return this._Sid_SubTotal;
            }
            set
            {
                this._Sid_SubTotal = value;
            }
        }

        [XmlElement("NetAmount")]
        public decimal? Sid_Total
        {
            get
            {
                return this._Sid_Total;
            }
            set
            {
                this._Sid_Total = value;
            }
        }

        /// <summary>
        /// Raw ManufactureDate text; Sid_MnfDate gives the parsed value.
        /// </summary>
        [XmlElement("ManufactureDate")]
        public string Mnf_Date
        {
            get
            {
                return this._Mnf_Date;
            }
            set
            {
                this._Mnf_Date = value;
            }
        }

        /// <summary>
        /// Blank gives null. Otherwise it is parsed with the invariant culture, and bad text throws.
        /// </summary>
        public DateTime? Sid_MnfDate
        {
            get
            {
                if (!String.IsNullOrWhiteSpace(this._Mnf_Date))
                    return Convert.ToDateTime(this._Mnf_Date, CultureInfo.InvariantCulture);
                else
                    return null;
            }
        }

        /// <summary>
        /// The line's DiscPer element binds to Sid_Disc, whose name drops the Per. The line's
        /// DiscAmount is separate and is not derived from it.
        /// </summary>
        [XmlElement("DiscPer")]
        public decimal? Sid_Disc
        {
            get
            {
                return this._Sid_Disc;
            }
            set
            {
                this._Sid_Disc = value;
            }
        }

        [XmlElement("DiscAmount")]
        public decimal? Sid_DiscAmount
        {
            get
            {
                return this._Sid_DiscAmount;
            }
            set
            {
                this._Sid_DiscAmount = value;
            }
        }

        /// <summary>
        /// Free quantity is a separate value from ItemQty, and neither is added to the other here.
        /// </summary>
        [XmlElement("ItemfreeQuantity")]
        public decimal? Sid_Free_Qty
        {
            get
            {
                return this._Sid_Free_Qty;
            }
            set
            {
                this._Sid_Free_Qty = value;
            }
        }

        /// <summary>
        /// Marked XmlIgnore, so the unit id is never read from XML. Only the ItemUOM text in Uom is
        /// read, and nothing here maps one to the other.
        /// </summary>
        [XmlIgnore()]
        public int? Sid_UomId
        {
            get
            {
                return this._Sid_UomId;
            }
            set
            {
                this._Sid_UomId = value;
            }
        }

        [XmlElement("ItemUOM")]
        public string Uom
        {
            get
            {
                return this._Uom;
            }
            set
            {
                this._Uom = value;
            }
        }

        /// <summary>
        /// SGST, CGST and IGST percentages are stored per line as sent; the header's tax totals are
        /// not derived from them here.
        /// </summary>
        [XmlElement("SGSTPer")]
        public decimal? Sid_Sgst_Per
        {
            get
            {
                return this._Sid_Sgst_Per;
            }
            set
            {
                this._Sid_Sgst_Per = value;
            }
        }

        [XmlElement("CGSTPer")]
        public decimal? Sid_Cgst_Per
        {
            get
            {
                return this._Sid_Cgst_Per;
            }
            set
            {
                this._Sid_Cgst_Per = value;
            }
        }

        [XmlElement("IGSTPer")]
        public decimal? Sid_Igst_Per
        {
            get
            {
                return this._Sid_Igst_Per;
            }
            set
            {
                this._Sid_Igst_Per = value;
            }
        }

        /// <summary>
        /// The line uses BatchNo, while the stock model in this namespace reads Batch; each class
        /// matches only its own element name.
        /// </summary>
        [XmlElement("BatchNo")]
        public string Sid_Batch_No
        {
            get
            {
                return this._Sid_Batch_No;
            }
            set
            {
                this._Sid_Batch_No = value;
            }
        }
        [XmlElement("ManufactureName")]
        public string Sid_MnfName
        {
            get
            {
                return this._Sid_MnfName;
            }
            set
            {
                this._Sid_MnfName = value;
            }
        }


        /// <summary>
        /// Has no XmlIgnore, yet XmlSerializer skips it because it has no setter. Each read returns
        /// the current local time, not a stored value.
        /// </summary>
        public DateTime? Sid_LastUpdated
        {
            get
            {
                return DateTime.Now;
            }
        }
    }
}
