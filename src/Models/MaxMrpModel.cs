/*
 * Holds one drug's maximum MRP and tax percentage as read from XML; the nullable values stay null
 * when their elements are absent.
 */
using System;
using System.Xml.Serialization;

namespace Cpos.XmlCore.Models
{
    [Serializable]
    public class MaxMrpModel
    {
        [XmlElement("DrugCode")]
        public String DrugCode { get; set; }
        /// <summary>
        /// With no attribute, XmlSerializer maps this to an element named DrugId.
        /// </summary>
        public Int64 DrugId { get; set; }
        [XmlElement("InvntryUom")]
        public String InventoryUOMString { get; set; }
        [XmlElement("MaximumMRP")]
        public decimal? MaximumMRP { get; set; }
        [XmlElement("TaxPercent")]
        public short? TaxPercentage { get; set; }
    }
}
