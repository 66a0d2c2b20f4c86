using System;
using System.Xml.Serialization;

namespace Cpos.XmlCore.Models
{
    [Serializable]
    [XmlRoot(ElementName = "ArrayOfInvoicePendingCollection", Namespace = "http://schemas.datacontract.org/2004/07/SAR_INCOMING_API.Models")]
    public class ArrayOfPendingPayment
    {
        /// <summary>
        /// Each InvoicePendingCollection element becomes one entry, under the root name given above
        /// rather than the class name.
        /// </summary>
        [XmlElement("InvoicePendingCollection")]
        public InvoicePendingPaymentModel[] PendingDetails { get; set; } 
            

    }
    /// <summary>
    /// The invoice number and amounts are nullable, so a missing element leaves null rather than
    /// zero.
    /// </summary>
    [Serializable]
    public class InvoicePendingPaymentModel
    {
        /// <summary>
        /// CPOS Point give a Unique code  for  store
        /// </summary>
        [XmlElement("StoreCode")]
        public string Ipp_Store_Code { get; set; }
        /// <summary>
        /// Sales Invoice Number
        /// </summary>
        [XmlElement("InvoiceNo")]
        public long? Ipp_Invoice_No { get; set; }
        /// <summary>
        /// Total Amount
        /// </summary>
        [XmlElement("NetAmount")]
        public decimal? Ipp_Total_Amt { get; set; }
        /// <summary>
        /// Paid Amount 
        /// </summary>
        [XmlElement("PaidAmount")]
        public decimal? Ipp_Paid_Amt { get; set; }
        /// <summary>
        /// Adjusted Amount
        /// </summary>
        [XmlIgnore]
        public decimal? Ipp_Adj_Amt { get; set; }
        /// <summary>
        /// Last Updated Time
        /// </summary>
        [XmlIgnore]
        public DateTime? Ipp_Last_Updated
        {
            // Each read returns the current local time, so two reads can differ.
            get { return DateTime.Now; }
        }

    }
}
