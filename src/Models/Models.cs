/*
 * Classes whose properties are bound to XML elements by XmlSerializer attributes, so incoming XML
 * can be read straight into them. The store payment array wraps repeated payment elements under a
 * namespaced root. Some payment properties are computed from other data, or from the clock, rather
 * than stored.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;
namespace Cpos.XmlCore.Models
{
    public class SalesOrderSAP
    {
        [XmlElement("RefrenceNo")]
        public long RefNo { get; set; }

        [XmlElement("SalesOrderNo")]
        public string SalesOrderNumber { get; set; }
        [XmlElement("ItemCode")]
        public string SA_ITEM_CD { get; set; }

        /// <summary>
        /// Quantities are kept as strings, so their XML text is copied in without any numeric
        /// parsing.
        /// </summary>
        [XmlElement("TotalQuantity")]
        public string SA_SO_QTY { get; set; }

        [XmlElement("WareHouse")]
        public string SA_STK_WAREHOUSE { get; set; }

        [XmlElement("WareHouseQuantity")]
        public string SA_CUR_STK_QTY { get; set; }
    }

    public class StoreInvoicePaymentDetailModel
    {
        public Int64 Sipd_Id { get; set; }
        public Int64? Sipd_Payment_Rec_No { get; set; }
        public Int64? Sipd_Inv_No { get; set; }
        public decimal? Sipd_Paid_Amt { get; set; }
        public DateTime? Sipd_Last_Updated { get; set; }
    }
    /// <summary>
    /// Both the root element name and the namespace must match the incoming XML, or deserialization
    /// fails.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(
    ElementName = "ArrayOfStoreWisePaymentDetails",
    Namespace = @"http://schemas.datacontract.org/2004/07/SAR_INCOMING_API.Models")]
    [Serializable]
    public class ArrayOfStorePayment
    {
        /// <summary>
        /// With XmlElement on an array, each payment element sits directly under the root, with no
        /// wrapper element.
        /// </summary>
        [XmlElement("StoreWisePaymentDetails")]
        public StorePaymentDetailModel[] StorePaymentDetails { get; set; }
    }
    [Serializable]
    public class StorePaymentDetailModel
    {
        /// <summary>
        /// Excluded from the XML, so this value is never read from or written to it.
        /// </summary>
        [XmlIgnore]
        public Int64 Spd_Id
        {
            get; set;
        }

        [XmlElement("StoreCode")]
        public string Spd_Store_Code { get; set; }
        [XmlElement("PaymentRecNo")]
        public Int64? Spd_Pay_Rec_No { get; set; }
        /// <summary>
        /// The payment date is held as raw text, and Spd_Pay_Rec_Date parses it when read.
        /// </summary>
        [XmlElement("PaymentRecDate")]
        public string Doc_date { get; set; }
        [XmlIgnore]
        public DateTime? Spd_Pay_Rec_Date
        {
            get {
                if (!string.IsNullOrWhiteSpace(Doc_date))
                {
                   // Parsed with the invariant culture, so every machine reads the same date;
                   // unparseable text throws FormatException when the property is read.
                   return Convert.ToDateTime(Doc_date, CultureInfo.InvariantCulture);
                }
                // Blank or whitespace-only text gives null rather than an exception.
                return null;
               
            }
        }

        [XmlElement("PaymentAmount")]
        public decimal? Spd_Pay_Amt { get; set; }
        [XmlIgnore]
        public DateTime? Spd_Last_Updated
        {
            get
            {
                // Nothing is stored here, so each read returns the current local time and two
                // reads can differ.
                return DateTime.Now;
            }
        }
    }
}
