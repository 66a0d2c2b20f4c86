/*
 * Defines an item master record read from an ArrayOfItemMaster XML document, plus a flat wrapper
 * with the same kinds of item fields and extra numeric identifiers. ArraOfMedicineMaster collects
 * each ItemMaster element into a MedicineMasterModel, whose string fields hold the raw XML text
 * for the active flag and the last-update time. The wrapper has no XML attributes, and its active
 * flag is computed from IsActiveStr rather than stored.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;

namespace Cpos.XmlCore.Models
{
    public class MedicineMasterWrapper
    {
        public Int64 Id { get; set; }

        public String Mm_Code { get; set; }
        public String Mm_Name { get; set; }
        public String Mm_HsnCode { get; set; }

        public Int32? Mm_MtmId { get; set; }
        public Int32? Mm_MgmId { get; set; }
        public Int32? Mm_McmId { get; set; }
        public Int32? Mm_LmId { get; set; }
        public Decimal? Mm_SaleRate { get; set; }
        public Decimal? Mm_PurRate { get; set; }
        public Decimal? Mm_MRP { get; set; }
        /// <summary>
        /// Never null. Only the exact text "Y" gives true, so "y", "Yes", "N", blank or null all
        /// give false. This property is read-only, so callers set IsActiveStr instead.
        /// </summary>
        public Boolean? Mm_IsActive
        {
            get
            {
                if (String.IsNullOrWhiteSpace(IsActiveStr))
                    return false;
                else if (IsActiveStr == "Y")
                {
                    return true;
                }
                return false;
            }
        }
        public String Mm_BarCode { get; set; }
        public String Mm_SapItemId { get; set; }
        public String Mm_SapCode { get; set; }


        public DateTime? Mm_LastUpdatedDate { get; set; }
        public Int32? Mm_PurUomId { get; set; }
        public Int32? Mm_SalesUomId { get; set; }
        public Decimal? Mm_TaxPercent { get; set; }
        public Decimal? Mm_PurRatio { get; set; }
        public Decimal? Mm_SalesRatio { get; set; }
        public String Mm_SalesUom { get; set; }
        public String Mm_PurUom { get; set; }
        public String Mm_ItemSubGroup { get; set; }
        public String Mm_ManufactureBy { get; set; }

        public String MM_PackSize { get; set; }
        public String Mm_UnitSize { get; set; }
        /// <summary>
        /// Raw active-flag text; Mm_IsActive reads it again on every access.
        /// </summary>
        public String IsActiveStr { get; set; }

        public String Mm_Primary_Size { get; set; }
        public String Mm_Second_Size { get; set; }
        public String Mm_Tertairy_Size { get; set; }

        public String Mm_Schedule { get; set; }
    }


    [Serializable]
    [XmlRoot(ElementName = "ArrayOfItemMaster", Namespace = "http://schemas.datacontract.org/2004/07/SAR_INCOMING_API.Models")]
    public class ArraOfMedicineMaster
    {
        [XmlElement("ItemMaster")]
        public MedicineMasterModel[] MedicineDetails { get; set; }
    }

    /// <summary>
    /// One ItemMaster element. The XML element names differ from the property names, so the
    /// XmlElement attributes decide the mapping, not the Mm_ prefixes.
    /// </summary>
    [Serializable]
    public class MedicineMasterModel
    {

        [XmlElement("ItemCode")]
        public String Mm_Code { get; set; }
        [XmlElement("ItemName")]
        public String Mm_Name { get; set; }
        [XmlElement("HSNCode")]
        public String Mm_HsnCode { get; set; }

        /// <summary>
        /// ItemGroupCode is read as an integer here, unlike the string GroupCode in the group
        /// models.
        /// </summary>
        [XmlElement("ItemGroupCode")]
        public Int32? Mm_MgmId { get; set; }
        /// <summary>
        /// The serializer skips this property, so it stays null until code sets it.
        /// </summary>
        [XmlIgnore]
        public Int32? Mm_LmId { get; set; }

        [XmlElement("SalesRate")]
        public Decimal? Mm_SaleRate { get; set; }
        [XmlElement("PurchaseRate")]
        public Decimal? Mm_PurRate { get; set; }
        [XmlElement("MRP")]
        public Decimal? Mm_MRP { get; set; }

        [XmlElement("Barcode")]
        public String Mm_BarCode { get; set; }
        [XmlElement("SapId")]
        public String Mm_SapItemId { get; set; }
        /// <summary>
        /// With no attribute, the serializer expects an element named Mm_SapCode.
        /// </summary>
        public String Mm_SapCode { get; set; }

        [XmlElement("LastUpdatedDateTime")]
        public String LastUpdatedDate { get; set; }
        [XmlIgnore]
        public DateTime? Mm_LastUpdatedDate
        {
            get
            {
                // Unlike the group models, parse errors are caught here. Blank, whitespace-only or
                // unreadable text all give the current time, so the value can differ between
                // reads.
                if (!String.IsNullOrWhiteSpace(LastUpdatedDate))
                {
                    try
                    {
                        return Convert.ToDateTime(LastUpdatedDate, CultureInfo.InvariantCulture);
                    }
                    catch
                    {
                        return DateTime.Now;
                    }
                }
                return DateTime.Now;
            }
        }

        [XmlElement("ItemPurchaseUOM")]
        public String Mm_PurUom { get; set; }

        [XmlElement("ItemSalesUOM")]
        public String Mm_SalesUom { get; set; }

        [XmlElement("Tax")]
        public Decimal? Mm_TaxPercent { get; set; }

        [XmlElement("ItemPurchaseRatio")]
        public Decimal? Mm_PurRatio { get; set; }

        [XmlElement("ItemSalesRatio")]
        public Decimal? Mm_SalesRatio { get; set; }

        [XmlElement("Manufactureby")]
        public String Mm_ManufactureBy { get; set; }

        [XmlElement("ItemSubGroup")]
        public String Mm_ItemSubGroup { get; set; }

        [XmlElement("UnitSize")]
        public String Mm_UnitSize { get; set; }

        /// <summary>
        /// Kept as plain text; this model has no computed active flag, unlike the wrapper.
        /// </summary>
        [XmlElement("IsActive")]
        public String IsActiveStr { get; set; }

        [XmlElement("Primary_Size")]
        public String Mm_Primary_Size { get; set; }
        [XmlElement("Secondary_Size")]
        public String Mm_Second_Size { get; set; }
        /// <summary>
        /// The element name is matched exactly as spelled, Tertairy_Size.
        /// </summary>
        [XmlElement("Tertairy_Size")]
        public String Mm_Tertairy_Size { get; set; }

        [XmlElement("Schedule")]
        public String Mm_Schedule { get; set; }
    }
}
