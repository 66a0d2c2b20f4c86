/*
 * Root wrapper for deserializing an ArrayOfMaxBatchPrice document. Each repeated MaxBatchPrice
 * child becomes one MaxMrpModel entry.
 */
using System;
using System.Xml.Serialization;

namespace Cpos.XmlCore.Models
{
    [Serializable]
    [XmlRoot(ElementName = "ArrayOfMaxBatchPrice", Namespace = "http://schemas.datacontract.org/2004/07/SAR_INCOMING_API.Models")]
    public class ArrayOfMaxMrp
    {
        [XmlElement("MaxBatchPrice")]
        public MaxMrpModel[] MaxMrpDetails { get; set; }

    }
}
