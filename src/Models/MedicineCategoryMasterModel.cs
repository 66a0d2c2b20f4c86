/*
 * Plain category record with identifiers, code, name, an optional last-update time and an optional
 * active flag; it carries no XML mapping attributes.
 */
using System;

namespace Cpos.XmlCore.Models
{
    public class MedicineCategoryMasterModel
    {
        public Int64 Id { get; set; }
        public Int32 Mcm_ID { get; set; }
        public String Mcm_Code { get; set; }
        public String Mcm_Name { get; set; }
        public DateTime? Mcm_LastUpdatedDt { get; set; }
        public Boolean? Mcm_IsActive { get; set; }
    }
}
