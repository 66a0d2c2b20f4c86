/*
 * Converts SalesInvoiceHeaderModel items into SalesInvoiceHeader objects with TinyMapper.
 * SalesItemDetailModelMapper is the item-level counterpart.
 */
using System.Collections.Generic;
using System.Linq;
using Cpos.XmlCore.Models;
using VELBEZA.CPOS.DAL.DBHelper;
using Nelibur.ObjectMapper;

namespace Cpos.XmlCore.Mappers
{
    public class SalesModelMapper
    {
        public SalesModelMapper()
        {
            TinyMapper.Bind<SalesInvoiceHeaderModel, SalesInvoiceHeader>();
        }
        public SalesInvoiceHeader Map(SalesInvoiceHeaderModel model)
        {
            // Each call returns a new SalesInvoiceHeader filled from the same-named members of the
            // model.
            return TinyMapper.Map<SalesInvoiceHeader>(model);
        }

        public List<SalesInvoiceHeader> MapListOrEmpty(IEnumerable<SalesInvoiceHeaderModel> models)
        {
            return models.Select(Map).ToList();
        }
    }
}
