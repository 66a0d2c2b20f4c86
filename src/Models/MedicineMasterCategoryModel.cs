/*
 * Maps the same ArrayOfItemGroup root and ItemGroup elements as the group model, so one document
 * can be read into category records instead. GroupCode and GroupName fill the category code and
 * name, and the last-update text is parsed only when it is read.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;

namespace Cpos.XmlCore.Models
{
    [Serializable]
    [XmlRoot(ElementName = "ArrayOfItemGroup", Namespace = "http://schemas.datacontract.org/2004/07/SAR_INCOMING_API.Models")]
    public class ArrayOfMedicineCategoryMasterModel
    {
        [XmlElement("ItemGroup")]
        public MedicineMasterCategoryModel[] MedicineGroups { get; set; }
    }

    [Serializable]
    public class MedicineMasterCategoryModel
    {
        [XmlElement("GroupCode")]
        public String Mcm_Code { get; set; }
        [XmlElement("GroupName")]
        public String Mcm_Name { get; set; }

        [XmlElement("LastUpdatedDateTime")]
        public String LastUpdatedDt { get; set; }
        [XmlIgnore]
        public DateTime? Mcm_LastUpdatedDt
        {
            get
            {
                // Parsing uses the invariant culture and nothing catches its errors, so unreadable
                // text throws; empty or missing text falls back to the current time on each read.
                if (!String.IsNullOrEmpty(LastUpdatedDt))
                    return Convert.ToDateTime(LastUpdatedDt, CultureInfo.InvariantCulture);
                return DateTime.Now;
            }
        }
        /// <summary>
        /// Always true: every category received is treated as active.
        /// </summary>
        [XmlIgnore]
        public Boolean? Mcm_IsActive { get { return true; } }
    }
}
