/*
 * Converts MaxMrpModel values, such as those deserialized into ArrayOfMaxMrp, into MaxMRP objects
 * using a TinyMapper binding registered by the constructor.
 */
using System.Collections.Generic;
using System.Linq;
using Cpos.XmlCore.Models;
using VELBEZA.CPOS.DAL.DBHelper;
using Nelibur.ObjectMapper;

namespace Cpos.XmlCore.Mappers
{
    public class MaxMrpModelMapper
    {
        public MaxMrpModelMapper()
        {
            // TinyMapper keeps bindings in static state, so every new instance binds again.
            TinyMapper.Bind<MaxMrpModel, MaxMRP>();
        }

        public MaxMRP Map(MaxMrpModel model)
        {
            return TinyMapper.Map<MaxMRP>(model);
        }

        public List<MaxMRP> MapListOrEmpty(IEnumerable<MaxMrpModel> models)
        {
            return models.Select(Map).ToList();
        }
    }
}
