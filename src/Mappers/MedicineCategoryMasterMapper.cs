/*
 * Converts MedicineMasterCategoryModel items, one at a time or as a list, into
 * MedicineCategoryMaster objects using TinyMapper.
 */
using System.Collections.Generic;
using System.Linq;
using Cpos.XmlCore.Models;
using VELBEZA.CPOS.DAL.DBHelper;
using Nelibur.ObjectMapper;

namespace Cpos.XmlCore.Mappers
{
    public class MedicineCategoryMasterMapper
    {
        public MedicineCategoryMasterMapper()
        {
            TinyMapper.Bind<MedicineMasterCategoryModel, MedicineCategoryMaster>();
        }

        public MedicineCategoryMaster Map(MedicineMasterCategoryModel model)
        {
            // Relies on the binding made in the constructor. TinyMapper's default binding pairs
            // members by name, so target members with no same-named source stay at their defaults.
            return TinyMapper.Map<MedicineCategoryMaster>(model);
        }

        public List<MedicineCategoryMaster> MapListOrEmpty(IEnumerable<MedicineMasterCategoryModel> models)
        {
            return models.Select(Map).ToList();
        }
    }
}
