/*
 * Converts PaymentOutstandingDetailModel items into PaymentOutstandingDetail objects using a
 * TinyMapper binding made in the constructor.
 */
using System.Collections.Generic;
using System.Linq;
using Cpos.XmlCore.Models;
using VELBEZA.CPOS.DAL.DBHelper;
using Nelibur.ObjectMapper;

namespace Cpos.XmlCore.Mappers
{
    public class OutstandingPaymentModelMapper
    {
        public OutstandingPaymentModelMapper()
        {
            // The binding lives in TinyMapper's static configuration, which every instance and
            // every other mapper in the process shares.
            TinyMapper.Bind<PaymentOutstandingDetailModel, PaymentOutstandingDetail>();
        }
        public PaymentOutstandingDetail Map(PaymentOutstandingDetailModel model)
        {
            return TinyMapper.Map<PaymentOutstandingDetail>(model);
        }

        public List<PaymentOutstandingDetail> MapListOrEmpty(IEnumerable<PaymentOutstandingDetailModel> models)
        {
            return models.Select(Map).ToList();
        }
    }
}
