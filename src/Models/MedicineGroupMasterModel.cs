/*
 * Reads an ArrayOfItemGroup XML document into group records and derives typed values from their
 * text. The raw LastUpdatedDateTime text is kept as a string and parsed again on each read of
 * Mgm_LastUpdatedDt, while Mgm_IsActive is fixed. The serializer ignores both derived properties.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;

namespace Cpos.XmlCore.Models
{
    [Serializable]
    [XmlRoot(ElementName = "ArrayOfItemGroup", Namespace = "http://schemas.datacontract.org/2004/07/SAR_INCOMING_API.Models")]
    public class ArrayOfMedicineGroupMasterModel
    {
        [XmlElement("ItemGroup")]
        public MedicineGroupMasterModel[] MedicineGroups { get; set; }
    }

    [Serializable]
    public class MedicineGroupMasterModel
    {
        [XmlElement("GroupCode")]
        public String Mgm_Code { get; set; }
        [XmlElement("GroupName")]
        public String Mgm_Name { get; set; }

        [XmlElement("LastUpdatedDateTime")]
        public String LastUpdatedDt { get; set; }
        [XmlIgnore]
        public DateTime? Mgm_LastUpdatedDt
        {
            get
            {
                // Convert.ToDateTime parses with the invariant culture and throws on text it cannot
                // read; there is no catch here.
                if (!String.IsNullOrEmpty(LastUpdatedDt))
                    return Convert.ToDateTime(LastUpdatedDt, CultureInfo.InvariantCulture);
                // Empty or missing text yields the current time, so two reads can return different
                // values.
                return DateTime.Now;
            }
        }
        /// <summary>
        /// Never null and never false: every group read is treated as active, whatever the XML
        /// holds.
        /// </summary>
        [XmlIgnore]
        public Boolean? Mgm_IsActive { get { return true; } }
    }
}
