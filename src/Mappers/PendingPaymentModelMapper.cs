/*
 * Converts InvoicePendingPaymentModel records, such as those inside ArrayOfPendingPayment, into
 * InvoicePendingPayment objects through TinyMapper.
 */
using System.Collections.Generic;
using System.Linq;
using Cpos.XmlCore.Models;
using VELBEZA.CPOS.DAL.DBHelper;

using Nelibur.ObjectMapper;

namespace Cpos.XmlCore.Mappers
{
    public class PendingPaymentModelMapper
    {
        public PendingPaymentModelMapper()
        {
            TinyMapper.Bind<InvoicePendingPaymentModel, InvoicePendingPayment>();
        }
        public InvoicePendingPayment Map(InvoicePendingPaymentModel model)
        {
            // Ipp_Last_Updated on the source always returns DateTime.Now. If the target has a
            // same-named settable member, it receives the time of this call.
            return TinyMapper.Map<InvoicePendingPayment>(model);
        }

        public List<InvoicePendingPayment> MapListOrEmpty(IEnumerable<InvoicePendingPaymentModel> models)
        {
            return models.Select(Map).ToList();
        }
    }
}
