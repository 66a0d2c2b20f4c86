/*
 * Converts StorePaymentDetailModel items into StorePaymentDetail objects through TinyMapper,
 * singly with Map or in bulk with MapListOrEmpty.
 */
using Cpos.XmlCore.Models;
using Nelibur.ObjectMapper;
using System.Collections.Generic;
using System.Linq;
using VELBEZA.CPOS.DAL.DBHelper;

namespace Cpos.XmlCore.Mappers
{
    public class StorePaymentDetailModelMapper
    {
        public StorePaymentDetailModelMapper()
        {
            // Map is an instance method, so this binding always runs before it. TinyMapper stores
            // the binding globally.
            TinyMapper.Bind<StorePaymentDetailModel, StorePaymentDetail>();
        }
        public StorePaymentDetail Map(StorePaymentDetailModel model)
        {
            return TinyMapper.Map<StorePaymentDetail>(model);
        }

        public List<StorePaymentDetail> MapListOrEmpty(IEnumerable<StorePaymentDetailModel> models)
        {
            return models.Select(Map).ToList();
        }
    }
}
