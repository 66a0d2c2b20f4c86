/*
 * Data classes that XmlSerializer maps to and from XML: one stock line per item, warehouse and
 * batch, and a list of outstanding balances per store read from a namespaced root element. Dates
 * arrive as strings held in private fields. Read-only XmlIgnore properties parse that text into
 * DateTime? only when they are read, so bad date text gets through deserialization and fails
 * later, at the read. Each last-updated property returns the local clock at the moment of the read
 * rather than a stored value.
 */
namespace Cpos.XmlCore.Models
{
    using System;
    using System.Globalization;
    using System.Xml.Serialization;

    /// <summary>
    /// The XmlElement strings, not the property names, must match the incoming XML exactly.
    /// Renaming a property is harmless, but editing one of these strings changes which element
    /// binds to it.
    /// </summary>
    [Serializable()]
    public class MedicineStockDetailModel
    {

        private string _Isd_Item_Code;

        private string _Isd_Warehouse_Code;

        /// <summary>
        /// Nullable, so an absent ItemQuantity element leaves null instead of zero. An element that
        /// is present but empty, without xsi:nil, fails to parse as a decimal.
        /// </summary>
        private decimal? _Isd_Qty;

        private string _Isd_Batch_No;

        private string _Isd_Exp_Date;

        private string _Isd_Mfg_Date;

        [XmlElement("ItemCode")]
        public string Isd_Item_Code
        {
            get
            {
                return this._Isd_Item_Code;
            }
            set
            {
                this._Isd_Item_Code = value;
            }
        }
        [XmlElement("WhsCode")]
        public string Isd_Warehouse_Code
        {
            get
            {
                return this._Isd_Warehouse_Code;
            }
            set
            {
                this._Isd_Warehouse_Code = value;
            }
        }

        [XmlElement("ItemQuantity")]
        public decimal? Isd_Qty
        {
            get
            {
                return this._Isd_Qty;
            }
            set
            {
                this._Isd_Qty = value;
            }
        }

        [XmlElement("Batch")]
        public string Isd_Batch_No
        {
            get
            {
                return this._Isd_Batch_No;
            }
            set
            {
                this._Isd_Batch_No = value;
            }
        }

        /// <summary>
        /// Not stored: each read returns DateTime.Now in local time, so two reads differ and the
        /// value is never the time the row was received.
        /// </summary>
        [XmlIgnore]
        public DateTime? Isd_Last_Updated
        {
            get
            {
                return DateTime.Now;
            }
        }


        [XmlElement("MnfDate")]
        public string MfgDate
        {
            get
            {
                return this._Isd_Mfg_Date;
            }
            set
            {
                this._Isd_Mfg_Date = value;
            }
        }

        /// <summary>
        /// Kept as raw text so that unusual date formats do not stop deserialization; Isd_Exp_Date
        /// parses it on demand.
        /// </summary>
        [XmlElement("ExpiraryDate")]
        public string ExpDate
        {
            get
            {
                return this._Isd_Exp_Date;
            }
            set
            {
                this._Isd_Exp_Date = value;
            }
        }

        /// <summary>
        /// Null when the text is null, empty or whitespace. Otherwise Convert.ToDateTime parses
        /// with the invariant culture, so every machine reads the same date, and unparseable text
        /// throws on every read.
        /// </summary>
        [XmlIgnore]
        public DateTime? Isd_Mfg_Date
        {
            get
            {
                if (!String.IsNullOrWhiteSpace(this._Isd_Mfg_Date))
                    return Convert.ToDateTime(this._Isd_Mfg_Date, CultureInfo.InvariantCulture);
                else
                    return null;
            }
        }

        /// <summary>
        /// Same rule as Isd_Mfg_Date, applied to the ExpiraryDate text.
        /// </summary>
        [XmlIgnore]
        public DateTime? Isd_Exp_Date
        {
            get
            {
                if (!String.IsNullOrWhiteSpace(this._Isd_Exp_Date))
                    return Convert.ToDateTime(this._Isd_Exp_Date, CultureInfo.InvariantCulture);
                else
                    return null;
            }
        }

    }

    /// <summary>
    /// Deserializing requires the root element to have exactly this name and namespace; a mismatch
    /// makes XmlSerializer throw before any detail is read.
    /// </summary>
    [XmlRootAttribute("ArrayOfPaymentOutstandingDetails",
    Namespace = "http://schemas.datacontract.org/2004/07/SAR_INCOMING_API.Models",
    ElementName = "ArrayOfPaymentOutstandingDetails")]
    [Serializable()]
    public class ArraOfOutstandingPayment
    {
        private PaymentOutstandingDetailModel[] outstandingDetailsField;

        /// <summary>
        /// No wrapper element: each PaymentOutstandingDetails element sits directly under the root
        /// and becomes one array entry, in document order.
        /// </summary>
        [XmlElement("PaymentOutstandingDetails")]
        public PaymentOutstandingDetailModel[] OutStandingDetails
        {
            get
            {
                return this.outstandingDetailsField;
            }
            set
            {
                this.outstandingDetailsField = value;
            }
        }
    }


    [Serializable()]
    public class PaymentOutstandingDetailModel
    {

        private string _Pod_Store_Code;

        private decimal? _Pod_Amount;

        private string _Pod_Date_str;

        [XmlElement("StoreCode")]
        public string Pod_Store_Code
        {
            get
            {
                return this._Pod_Store_Code;
            }
            set
            {
                this._Pod_Store_Code = value;
            }
        }

        [XmlElement("Balance")]
        public decimal? Pod_Amount
        {
            get
            {
                return this._Pod_Amount;
            }
            set
            {
                this._Pod_Amount = value;
            }
        }

        [XmlIgnore]
        public DateTime? Pod_Date
        {
            get
            {
                // Reads through the Pod_Date_str property rather than the field, so the BalDate
                // text is parsed with the invariant culture on each read. Blank text gives null,
                // and unparseable text throws.
                if (!String.IsNullOrWhiteSpace(this.Pod_Date_str))
                {
                    return Convert.ToDateTime(this.Pod_Date_str, CultureInfo.InvariantCulture);
                }
                else
                {
                    return null;
                }
            }
        }
        [XmlElement("BalDate")]
        public string Pod_Date_str
        {
            get
            {
                return this._Pod_Date_str;
            }
            set
            {
                this._Pod_Date_str = value;
            }
        }

        /// <summary>
        /// Like the other last-updated values, this is the current local time at each read, not
        /// data from the XML.
        /// </summary>
        [XmlIgnore]
        public DateTime? Pod_LastUpdatedDate
        {
            get
            {
                return DateTime.Now;
            }
        }
    }
}
