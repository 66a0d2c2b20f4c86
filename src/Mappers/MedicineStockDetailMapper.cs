/*
 * Converts MedicineStockDetailModel items into MedicineStockDetail objects via TinyMapper, binding
 * the pair in the constructor before any Map call can run.
 */
using VELBEZA.CPOS.DAL.DBHelper;
using Cpos.XmlCore.Models;
using Nelibur.ObjectMapper;
using System.Collections.Generic;
using System.Linq;

namespace Cpos.XmlCore.Mappers
{
    public class MedicineStockDetailMapper
    {
        public MedicineStockDetailMapper()
        {
            TinyMapper.Bind<MedicineStockDetailModel, MedicineStockDetail>();
        }

        public MedicineStockDetail Map(MedicineStockDetailModel model)
        {
            return TinyMapper.Map<MedicineStockDetail>(model);
        }

        public List<MedicineStockDetail> MapListOrEmpty(IEnumerable<MedicineStockDetailModel> models)
        {
            // The output keeps the input's order and length. A null sequence throws
            // ArgumentNullException.
            return models.Select(Map).ToList();
        }
    }
}
