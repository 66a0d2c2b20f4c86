/*
 * Converts SalesInvoiceItemDetailModel items into SalesInvoiceItemDetail objects with TinyMapper,
 * binding the pair once for each constructed instance.
 */
using System.Collections.Generic;
using System.Linq;
using Cpos.XmlCore.Models;
using VELBEZA.CPOS.DAL.DBHelper;
using Nelibur.ObjectMapper;

namespace Cpos.XmlCore.Mappers
{
    public class SalesItemDetailModelMapper
    {
        public SalesItemDetailModelMapper()
        {
            TinyMapper.Bind<SalesInvoiceItemDetailModel, SalesInvoiceItemDetail>();
        }
        public SalesInvoiceItemDetail Map(SalesInvoiceItemDetailModel model)
        {
            return TinyMapper.Map<SalesInvoiceItemDetail>(model);
        }

        public List<SalesInvoiceItemDetail> MapListOrEmpty(IEnumerable<SalesInvoiceItemDetailModel> models)
        {
            // Empty input returns an empty list, and null input throws ArgumentNullException from
            // Select. Otherwise the list holds one mapped item per input.
            return models.Select(Map).ToList();
        }
    }
}
