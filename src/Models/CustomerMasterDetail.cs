/*
 * Defines the XML shape of a customer master list: a root holding repeated customer elements,
 * whose mostly renamed child elements fill string fields. CustomerMasteDetailMapper then maps
 * these records to Store_Detail.
 */
using System;
using System.Xml.Serialization;

namespace Cpos.XmlCore.Models
{
    /// <summary>
    /// The root element name and namespace must match exactly, or XmlSerializer rejects the
    /// document with InvalidOperationException.
    /// </summary>
    [XmlRoot(ElementName = "ArrayOfCustomerMasterDetails", Namespace = "http://schemas.datacontract.org/2004/07/SAR_INCOMING_API.Models")]
    public class ArrayOfCustomerMasterDetails
    {
        /// <summary>
        /// A plain XmlElement on an array means the CustomerMasterDetails elements sit directly
        /// under the root, with no wrapping element.
        /// </summary>
        [XmlElement("CustomerMasterDetails")]
        public CustomerMasterDetail[] CustomerDetail { get; set; }
    }

    public class CustomerMasterDetail
    {
        /// <summary>
        /// With no attribute, XmlSerializer uses the element name Store_Id. Because it is a
        /// non-nullable long, a missing element leaves it at 0.
        /// </summary>
        public long Store_Id { get; set; }
        [XmlElement("Code")]
        public string StoreNo { get; set; }
        [XmlElement("Name")]
        public string Store_Name { get; set; }
        [XmlElement("ContactPerson")]
        public string Store_Contact_Person { get; set; }
        [XmlElement("Address")]
        public string Address { get; set; }
        [XmlElement("State")]
        public string State { get; set; }
        [XmlElement("ZipCode")]
        public string Pincode { get; set; }
        [XmlElement("E_Mail")]
        public string Email_ID { get; set; }
        [XmlElement("MobileNo")]
        public string Mobile_No { get; set; }
        [XmlElement("GSTNo")]
        public string GST_NO { get; set; }
        public string FileNo { get; set; }
        [XmlElement("Category")]
        public string Category { get; set; }
        [XmlElement("AdhaarNo")]
        public string Aadhar_No { get; set; }
        [XmlElement("AccountNo")]
        public string Bank_AccountNo { get; set; }
        [XmlElement("BankName")]
        public string Bank_Name { get; set; }
        [XmlElement("IFSCCode")]
        public string Bank_IFSCCode { get; set; }
        [XmlElement("MainCategory")]
        public string MainCategory { get; set; }
        [XmlElement("SalesEmployeeName")]
        public string SalesEmployeeName { get; set; }
        [XmlElement("SubCategory")]
        public string SubCategory { get; set; }
        [XmlElement("ZonalManager")]
        public string ZonalManager { get; set; }
        [XmlElement("Zone")]
        public string Zone { get; set; }
        [XmlElement("DrugLic20")]
        public string Store_Drug_LIC1 { get; set; }
        [XmlElement("DrugLic21")]
        public string Store_Drug_LIC2 { get; set; }

        /// <summary>
        /// Being read-only, XmlSerializer neither reads nor writes it. Each access returns the
        /// current local time, so it is never null.
        /// </summary>
        public DateTime? UpdatedOn
        {
            get { return DateTime.Now; }
        }
    }
}
