/*
 * Converts MedicineMasterModel items into MedicineMasterWrapper objects with TinyMapper.
 * MedicineWrapperMapper can then take each wrapper on to MedicineMaster.
 */
using System.Collections.Generic;
using System.Linq;
using Cpos.XmlCore.Models;
using Nelibur.ObjectMapper;

namespace Cpos.XmlCore.Mappers
{
    public class MedicineMasterMapper
    {
        public MedicineMasterMapper()
        {
            TinyMapper.Bind<MedicineMasterModel, MedicineMasterWrapper>();
        }

        public MedicineMasterWrapper Map(MedicineMasterModel model)
        {
            return TinyMapper.Map<MedicineMasterWrapper>(model);
        }

        public List<MedicineMasterWrapper> MapListOrEmpty(IEnumerable<MedicineMasterModel> models)
        {
            // Select runs Map for each item and ToList materializes the results at once, so any
            // mapping error surfaces here.
            return models.Select(Map).ToList();
        }
    }
}
