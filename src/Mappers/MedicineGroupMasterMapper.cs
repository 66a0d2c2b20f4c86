/*
 * Holds only an empty constructor, so it registers no TinyMapper binding and maps nothing.
 */
using Cpos.XmlCore.Models;
using VELBEZA.CPOS.DAL.DBHelper;
using Nelibur.ObjectMapper;

namespace Cpos.XmlCore.Mappers
{
    public class MedicineGroupMasterMapper
    {
        public MedicineGroupMasterMapper()
        {
            
        }
    }
}
