/*
 * Maps a MedicineMasterWrapper to MedicineMaster with TinyMapper, the step after
 * MedicineMasterMapper. It has no list method.
 */
using Cpos.XmlCore.Models;
using VELBEZA.CPOS.DAL.DBHelper;
using Nelibur.ObjectMapper;

namespace Cpos.XmlCore.Mappers
{
    public class MedicineWrapperMapper
    {
        public MedicineWrapperMapper()
        {
            TinyMapper.Bind<MedicineMasterWrapper, MedicineMaster>();
        }

        public MedicineMaster Map(MedicineMasterWrapper model)
        {
            return TinyMapper.Map<MedicineMaster>(model);
        }
    }
}
