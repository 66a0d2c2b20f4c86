/*
 * Runs every feed the parser offers in turn, printing a count and one line per entry, then prints
 * one purchase order as XML. Each feed goes through Load. Load empties the error list it shares
 * with the Parser, turns the feed into text lines inside a try, and records a success row through
 * DatabaseLog. A failing feed prints its collected messages, and the run moves on. Item master,
 * sales invoice and max MRP records pass through a mapper before they become text.
 */
using Cpos.XmlCore.Mappers;
using Cpos.XmlCore.Models;
using Cpos.XmlCore.Operations;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cpos.XmlCore.Example
{
    /// <summary>
    /// Does a calling program's part: loads every feed, prints what it got, records each load, and
    /// builds one purchase order.
    /// </summary>
    public class Program
    {
        /// <summary>
        /// Handed to the Parser at construction, so the parser's messages and Load's printout share
        /// this one list for the whole run.
        /// </summary>
        private static readonly List<string> Errors = new List<string>();

        public static void Main()
        {
            var parser = new Parser(Errors);

            Load("Item groups", () => parser.ParseMedicineGroupMaster()
                .Select(c => c.Mcm_Code + " " + c.Mcm_Name + ", active " + c.Mcm_IsActive));
            Load("Stock", () => parser.ParseMedicineStock()
                .Select(s => s.Isd_Item_Code + " batch " + s.Isd_Batch_No + ", qty " + s.Isd_Qty + ", expires " + s.Isd_Exp_Date?.ToString("yyyy-MM-dd")));
            Load("Item master", () =>
            {
                var mapper = new MedicineWrapperMapper();
                // Map runs lazily here, once per record, and only when Load enumerates the
                // sequence, so a mapping failure is caught by Load like a parse failure.
                return parser.ParseMedicineMaster().Select(mapper.Map)
                    .Select(m => m.Mm_Code + " " + m.Mm_Name + ", MRP " + m.Mm_MRP + ", active " + m.Mm_IsActive);
            });
            Load("Outstanding payments", () => parser.ParseOustandingPaymentDetail()
                .Select(p => p.Pod_Store_Code + " " + p.Pod_Amount + " on " + p.Pod_Date?.ToString("yyyy-MM-dd")));
            Load("Pending payments", () => parser.ParsePendingPaymentDetail()
                .Select(p => p.Ipp_Store_Code + " invoice " + p.Ipp_Invoice_No + ", total " + p.Ipp_Total_Amt + ", paid " + p.Ipp_Paid_Amt));
            Load("Store payments", () => parser.ParseStorePaymentDetail()
                .Select(p => p.Spd_Store_Code + " receipt " + p.Spd_Pay_Rec_No + " on " + p.Spd_Pay_Rec_Date?.ToString("yyyy-MM-dd") + ", " + p.Spd_Pay_Amt));
            Load("Sales invoices", () =>
            {
                var headerMapper = new SalesModelMapper();
                var lineMapper = new SalesItemDetailModelMapper();
                return parser.ParseSalesDetails().Select(i =>
                {
                    var header = headerMapper.Map(i);
                    // Each invoice's line items are mapped apart from its header, by a second
                    // mapper.
                    var lines = lineMapper.MapListOrEmpty(i.salesInvoiceDetails.ItemDetails);
                    return header.Sih_No + " " + header.Sih_Store_Code + ", total " + header.Sih_Total + ", lines: "
                        + string.Join("; ", lines.Select(l => l.Sid_Item_Code + " x " + l.Sid_Qty));
                });
            });
            Load("Sales orders", () => parser.GetSalesOrderRefData()
                .Select(o => o.RefNo + " " + o.SalesOrderNumber + ", item " + o.SA_ITEM_CD + ", qty " + o.SA_SO_QTY));
            Load("Max MRP", () => new MaxMrpModelMapper().MapListOrEmpty(parser.GetMaxMrp())
                .Select(m => m.DrugCode + " " + m.MaximumMRP + " per " + m.InventoryUOMString));
            Load("Stores", () => parser.ParseStoreData()
                .Select(s => s.StoreNo + " " + s.Store_Name + ", licence " + s.Store_Drug_LIC1));

            // The purchase order test expects Po_Date to appear unchanged as both DocDate and
            // DocDueDate, so it is given here in the compact yyyyMMdd form.
            var order = new SalesOrder
            {
                Po_Store_Code = "ST-001",
                Store_Name = "Main Road Pharmacy",
                Po_Date = "20261214",
                Po_RefNo = "PO-1001",
                SalesOrderDetails = new[]
                {
                    new SalesOrderDetails { ItemCode = "MED-0001", Pi_Qty = 30, Rate = 14.20m, TaxCode = "GST12" },
                    new SalesOrderDetails { ItemCode = "MED-0002", Pi_Qty = 10, Rate = 51.75m, TaxCode = "GST12" }
                }
            };
            Console.WriteLine("Purchase order XML:");
            Console.WriteLine(parser.GeneratePurchaseOrderXml(new List<SalesOrder> { order }));
        }

        /// <summary>
        /// Prints one feed's entries and logs the load; a failed feed prints its messages instead.
        /// </summary>
        private static void Load(string feed, Func<IEnumerable<string>> load)
        {
            // Clearing first leaves only this feed's messages in the list, so the failure line
            // doesn't repeat those of an earlier feed.
            Errors.Clear();
            try
            {
                // ToList forces the lazy projection, and any mapping inside it, to run within the
                // try, and fixes the count that is printed and logged.
                var entries = load().ToList();
                Console.WriteLine(feed + ": " + entries.Count);
                entries.ForEach(e => Console.WriteLine("  " + e));
                // Written only after every entry has printed; the catch path writes no log row
                // here.
                DatabaseLog.LoadLog(feed + " loaded", true, entries.Count);
            }
            catch (Exception)
            {
                // The exception is swallowed, so later feeds still load and the purchase order is
                // still built.
                Console.WriteLine(feed + " failed: " + string.Join(" | ", Errors));
            }
        }
    }
}
