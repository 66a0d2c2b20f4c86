/*
 * XML shapes for sales orders. SalesOrder is an unqualified root with repeated line elements
 * beneath it, and ArrayOfGetSalesOrder is a namespaced root that lists GetSalesOrder entries.
 * String fields marked IsNullable keep a null as an element with xsi:nil instead of dropping it.
 * DocDate mirrors Po_Date, so one stored value fills both date elements.
 */
namespace Cpos.XmlCore.Models
{
    using System;

    /// <summary>
    /// This root has no namespace, so its elements are unqualified, unlike the Array roots in this
    /// namespace, which carry one.
    /// </summary>
    [Serializable(), System.Xml.Serialization.XmlRoot("SalesOrder")]
    public class SalesOrder
    {
        private string _Po_Store_Code;

        private string _Store_Name;


        private string _Po_Date;

        private string _Po_RefNo;

        private string _SoReferenceNo;

        private string _BranchCode;


        private SalesOrderDetails[] _SalesOrderDetails;


        /// <summary>
        /// Because of IsNullable, a null code is written as an empty CardCode element with xsi:nil
        /// set, and such an element reads back as null, not as an empty string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "CardCode", IsNullable = true)]
        public String Po_Store_Code
        {
            get
            {
                return this._Po_Store_Code;
            }
            set
            {
                this._Po_Store_Code = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "CardName", IsNullable = true)]
        public String Store_Name
        {
            get
            {
                return this._Store_Name;
            }
            set
            {
                this._Store_Name = value;
            }
        }

        /// <summary>
        /// Bound to DocDueDate but also returned by DocDate, so it is the only stored date for both
        /// elements.
        /// </summary>
        [System.Xml.Serialization.XmlElement("DocDueDate")]
        public string Po_Date
        {
            get
            {
                return this._Po_Date;
            }
            set
            {
                this._Po_Date = value;
            }
        }

        /// <summary>
        /// The empty setter lets XmlSerializer include the property, since it skips get-only ones.
        /// Serializing writes Po_Date again as DocDate. When reading, any DocDate text is
        /// discarded, so Po_Date comes from DocDueDate alone.
        /// </summary>
        [System.Xml.Serialization.XmlElement("DocDate")]
        public string DocDate
        {
            get 
            { 
                return Po_Date; 
            }
            set { }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "SalesOrderRefNo", IsNullable = true)]
        public String Po_RefNo
        {
            get
            {
                return this._Po_RefNo;
            }
            set
            {
                this._Po_RefNo = value;
            }
        }

        /// <summary>
        /// Unlike the IsNullable codes, a null SoReferenceNo or BranchCode is left out of the
        /// output entirely.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SoReferenceNo")]
        public string SoReferenceNo
        {
            get
            {
                return this._SoReferenceNo;
            }
            set 
            { 
                this._SoReferenceNo = value; 
            }
        }


        [System.Xml.Serialization.XmlElementAttribute("BranchCode")]
        public string BranchCode
        {
            get
            {
                return this._BranchCode;
            }
            set 
            { 
                this._BranchCode = value; 
            }
        }

        /// <summary>
        /// Repeated SalesOrderDetails elements sit directly under SalesOrder with no wrapper, one
        /// per array entry, and a null array writes none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SalesOrderDetails")]
        public SalesOrderDetails[] SalesOrderDetails
        {
            get
            {
                return this._SalesOrderDetails;
            }
            set
            {
                this._SalesOrderDetails = value;
            }
        }

    }



    [Serializable()]
    public class SalesOrderDetails
    {
        private string _ItemCode;
        /// <summary>
        /// Quantity and Price are nullable without IsNullable, so a null value writes no element
        /// and an absent element leaves null.
        /// </summary>
        private decimal? _Pi_Qty;

        private decimal? _Rate;

        private string _Taxcode;


        /// <summary>
        /// Pay-to and ship-to codes are held on each line, so lines of one order may carry
        /// different values, and nothing here checks that they agree.
        /// </summary>
        private String _PayToCode;

        private String _ShipToCode;



        [System.Xml.Serialization.XmlElementAttribute(ElementName = "ItemCode", IsNullable = true)]
        public String ItemCode
        {
            get
            {
                return this._ItemCode;
            }
            set
            {
                this._ItemCode = value;
            }
        }

        [System.Xml.Serialization.XmlElement("Quantity")]
        public decimal? Pi_Qty
        {
            get
            {
                return this._Pi_Qty;
            }
            set
            {
                this._Pi_Qty = value;
            }
        }

        [System.Xml.Serialization.XmlElement("Price")]
        public decimal? Rate
        {
            get
            {
                return this._Rate;
            }
            set
            {
                this._Rate = value;
            }
        }

        [System.Xml.Serialization.XmlElement("TaxCode")]
        public string TaxCode
        {
            get
            {
                return this._Taxcode;
            }
            set
            {
                this._Taxcode = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "PayToCode", IsNullable = true)]
        public String PayToCode
        {
            get
            {
                return this._PayToCode;
            }
            set
            {
                this._PayToCode = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "ShipToCode", IsNullable = true)]
        public String ShipToCode
        {
            get
            {
                return this._ShipToCode;
            }
            set
            {
                this._ShipToCode = value;
            }
        }
    }


    /// <summary>
    /// Deserializing requires this root name and namespace. Each GetSalesOrder element directly
    /// beneath the root becomes one SalesOrderSAP entry, in document order.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "ArrayOfGetSalesOrder",
Namespace = "http://schemas.datacontract.org/2004/07/SAR_INCOMING_API.Models")]
    [Serializable()]
    public class ArrayOfGetSalesOrder
    {
        private SalesOrderSAP[] salesorderFromSAPField;


        [System.Xml.Serialization.XmlElement("GetSalesOrder")]
        public SalesOrderSAP[] SalesOrderFromSAP
        {
            get
            {
                return this.salesorderFromSAPField;
            }
            set
            {
                this.salesorderFromSAPField = value;
            }
        }
    }
}
