/*
 * Converts CustomerMasterDetail records into Store_Detail objects through TinyMapper's global
 * mapper, registering the binding when an instance is built.
 */
using System.Collections.Generic;
using System.Linq;
using Cpos.XmlCore.Models;
using VELBEZA.CPOS.DAL.DBHelper;
using Nelibur.ObjectMapper;

namespace Cpos.XmlCore.Mappers
{
    public class CustomerMasteDetailMapper
    {
        public CustomerMasteDetailMapper()
        {
            TinyMapper.Bind<CustomerMasterDetail, Store_Detail>();
        }

        public Store_Detail Map(CustomerMasterDetail model)
        {
            return TinyMapper.Map<Store_Detail>(model);
        }

        public List<Store_Detail> MapListOrEmpty(IEnumerable<CustomerMasterDetail> models)
        {
            // Maps each item eagerly. An empty sequence gives an empty list, and a null one throws
            // ArgumentNullException.
            return models.Select(Map).ToList();
        }
    }
}
