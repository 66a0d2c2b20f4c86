/*
 * Maps the XML root ArrayOfItemStock in the given namespace, reading each repeated ItemStock
 * element into the ItemStocks array.
 */
using System;
using System.Xml.Serialization;

namespace Cpos.XmlCore.Models
{
    [Serializable]
    [XmlRoot(ElementName = "ArrayOfItemStock", Namespace = "http://schemas.datacontract.org/2004/07/SAR_INCOMING_API.Models")]
    public class ArrayOfItemStockModel
    {
        [XmlElement("ItemStock")]
        public MedicineStockDetailModel[] ItemStocks { get; set; }
    }
}
