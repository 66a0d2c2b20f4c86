/*
 * Drives each feed job end to end. A test puts an XML document on the shared FeedServer under the
 * feed's setting, calls the Parser as a caller would, and checks the records, the error list and
 * the log rows. xUnit builds a new instance per test, so each test gets its own temporary folder,
 * error list and Parser, and Dispose removes the folder with its log database. Loads that turn
 * date text into DateTime values run under a Thai culture, so the tests check that feed dates come
 * out Gregorian whatever the host's settings.
 */
using Cpos.XmlCore.Mappers;
using Cpos.XmlCore.Models;
using Cpos.XmlCore.Operations;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using VELBEZA.CPOS.DAL.DBHelper;
using Xunit;

namespace Cpos.XmlCore.Tests
{
    /// <summary>
    /// The feed jobs through Parser as a caller uses it, with each test's log database in a new
    /// temporary folder.
    /// </summary>
    public class LoadTests : IDisposable
    {
        /// <summary>
        /// Created along with the instance, before the constructor body runs, so the folder exists
        /// by the time DataDirectory points at it.
        /// </summary>
        private readonly string _folder = Directory.CreateTempSubdirectory().FullName;
        private readonly List<string> _errors = new List<string>();
        private readonly Parser _parser;

        public LoadTests()
        {
            // Must come before any CPOSEntities use so the log database lands in this test's
            // folder. A fresh folder means LogRows sees only this test's rows, which lets the
            // tests use Assert.Single.
            AppDomain.CurrentDomain.SetData("DataDirectory", _folder);
            // The Parser appends its messages to _errors, which the failure tests compare with the
            // thrown exception.
            _parser = new Parser(_errors);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        private static List<Dataload_Log> LogRows()
        {
            // A new context per call; its constructor creates the table when the file is new, so
            // reading works even in tests that wrote nothing.
            using (var db = new CPOSEntities())
            {
                return db.Dataload_Log.ToList();
            }
        }

        /// <summary>
        /// Runs a load as on a host whose regional settings use the Thai Buddhist calendar.
        /// </summary>
        private static T OnThaiHost<T>(Func<T> load)
        {
            var saved = CultureInfo.CurrentCulture;
            // th-TH uses the Thai Buddhist calendar by default, whose years run 543 ahead. Text
            // such as 2026-03-04 read through that culture would be taken as Buddhist year 2026,
            // Gregorian 1483, so the asserts on 2026 dates catch any culture-dependent parsing.
            CultureInfo.CurrentCulture = new CultureInfo("th-TH");
            try
            {
                return load();
            }
            finally
            {
                // Restored in finally so that a throwing load doesn't leave later code on this
                // thread running under th-TH.
                CultureInfo.CurrentCulture = saved;
            }
        }

        [Fact]
        public void ItemGroupFeed_GivesActiveCategories()
        {
            // Serve replaces any document stored earlier for this setting's path, so each test
            // sees only its own feed.
            FeedServer.Serve("itm_grp", "ArrayOfItemGroup",
                "<ItemGroup><GroupCode>101</GroupCode><GroupName>Tablets</GroupName><LastUpdatedDateTime>2026-03-04</LastUpdatedDateTime></ItemGroup>"
                + "<ItemGroup><GroupCode>102</GroupCode><GroupName>Syrups</GroupName></ItemGroup>");

            var categories = OnThaiHost(() => _parser.ParseMedicineGroupMaster());

            Assert.Equal(new[] { "101", "102" }, categories.Select(c => c.Mcm_Code));
            Assert.Equal("Syrups", categories[1].Mcm_Name);
            Assert.Equal(new DateTime(2026, 3, 4), categories[0].Mcm_LastUpdatedDt);
            // Neither record carries a status, yet every category is expected to be active.
            Assert.All(categories, c => Assert.True(c.Mcm_IsActive));
        }

        [Fact]
        public void StockFeed_GivesStockDetails()
        {
            FeedServer.Serve("itm_stock", "ArrayOfItemStock",
                "<ItemStock><ItemCode>I1</ItemCode><ItemQuantity>12.5</ItemQuantity><ExpiraryDate>2027-01-31</ExpiraryDate></ItemStock>"
                + "<ItemStock><ItemCode>I2</ItemCode><WhsCode>W2</WhsCode><Batch>B2</Batch></ItemStock>");

            var stock = OnThaiHost(() => _parser.ParseMedicineStock());

            Assert.Equal(12.5m, stock[0].Isd_Qty);
            Assert.Equal(new DateTime(2027, 1, 31), stock[0].Isd_Exp_Date);
            // The first record has no manufacture date, which must stay null rather than default
            // to some date.
            Assert.Null(stock[0].Isd_Mfg_Date);
            Assert.Equal("W2", stock[1].Isd_Warehouse_Code);
            Assert.Equal("B2", stock[1].Isd_Batch_No);
        }

        [Fact]
        public void ItemMasterFeed_MapsInTwoSteps_AndOnlyYMarksActive()
        {
            FeedServer.Serve("itm_master", "ArrayOfItemMaster",
                "<ItemMaster><ItemCode>M1</ItemCode><ItemGroupCode>7</ItemGroupCode><MRP>45.50</MRP><IsActive>Y</IsActive><LastUpdatedDateTime>2026-03-04</LastUpdatedDateTime></ItemMaster>"
                + "<ItemMaster><ItemCode>M2</ItemCode><ItemName>Syrup</ItemName><IsActive>y</IsActive></ItemMaster>");

            var mapper = new MedicineWrapperMapper();
            // Mapping also runs inside OnThaiHost, because Select is lazy and ToList is what
            // actually runs the mapper.
            var items = OnThaiHost(() => _parser.ParseMedicineMaster().Select(mapper.Map).ToList());

            Assert.Equal(7, items[0].Mm_MgmId);
            Assert.Equal(45.50m, items[0].Mm_MRP);
            Assert.Equal(new DateTime(2026, 3, 4), items[0].Mm_LastUpdatedDate);
            Assert.Equal("Syrup", items[1].Mm_Name);
            // Only the uppercase Y counts: the lowercase y on the second item is expected to give
            // false.
            Assert.Equal(new bool?[] { true, false }, items.Select(i => i.Mm_IsActive));
        }

        [Fact]
        public void OutstandingPaymentFeed_GivesBalances()
        {
            FeedServer.Serve("outstanding_payment", "ArrayOfPaymentOutstandingDetails",
                "<PaymentOutstandingDetails><StoreCode>S1</StoreCode><Balance>100.25</Balance><BalDate>2026-05-06</BalDate></PaymentOutstandingDetails>"
                + "<PaymentOutstandingDetails><StoreCode>S2</StoreCode></PaymentOutstandingDetails>");

            var balances = OnThaiHost(() => _parser.ParseOustandingPaymentDetail());

            Assert.Equal(100.25m, balances[0].Pod_Amount);
            Assert.Equal(new DateTime(2026, 5, 6), balances[0].Pod_Date);
            Assert.Equal("S2", balances[1].Pod_Store_Code);
        }

        [Fact]
        public void PendingPaymentFeed_GivesInvoices()
        {
            FeedServer.Serve("pending_payment", "ArrayOfInvoicePendingCollection",
                "<InvoicePendingCollection><StoreCode>S1</StoreCode><InvoiceNo>5001</InvoiceNo><NetAmount>900</NetAmount></InvoicePendingCollection>"
                + "<InvoicePendingCollection><InvoiceNo>5002</InvoiceNo><PaidAmount>40</PaidAmount></InvoicePendingCollection>");

            // No Thai wrapper here, since these records carry no dates.
            var pending = _parser.ParsePendingPaymentDetail();

            Assert.Equal(new long?[] { 5001, 5002 }, pending.Select(p => p.Ipp_Invoice_No));
            Assert.Equal(900m, pending[0].Ipp_Total_Amt);
            Assert.Equal(40m, pending[1].Ipp_Paid_Amt);
        }

        [Fact]
        public void StorewisePaymentFeed_GivesPayments()
        {
            FeedServer.Serve("storewise_payment", "ArrayOfStoreWisePaymentDetails",
                "<StoreWisePaymentDetails><StoreCode>S1</StoreCode><PaymentRecNo>77</PaymentRecNo><PaymentRecDate>2026-07-08</PaymentRecDate></StoreWisePaymentDetails>"
                + "<StoreWisePaymentDetails><StoreCode>S2</StoreCode><PaymentAmount>250</PaymentAmount></StoreWisePaymentDetails>");

            var payments = OnThaiHost(() => _parser.ParseStorePaymentDetail());

            Assert.Equal(77, payments[0].Spd_Pay_Rec_No);
            Assert.Equal(new DateTime(2026, 7, 8), payments[0].Spd_Pay_Rec_Date);
            // The second payment lacks a receipt date and should keep null.
            Assert.Null(payments[1].Spd_Pay_Rec_Date);
            Assert.Equal(250m, payments[1].Spd_Pay_Amt);
        }

        [Fact]
        public void SalesInvoiceFeed_MapsHeadersAndLines()
        {
            FeedServer.Serve("sales_invoice", "ArrayOfSalesInvoiceGetItemsDetailsHeaderAPI",
                "<SalesInvoiceGetItemsDetailsHeaderAPI><InvDocNum>9001</InvDocNum><InvDate>2026-11-02T00:00:00</InvDate><DueDate>2026-12-02</DueDate><LrDate>2026-11-03</LrDate><Items>"
                + "<SalesInvoiceGetItemsDetailsChildAPI><ItemCode>I1</ItemCode><ItemQty>3</ItemQty><ExpiryDate>2028-01-31</ExpiryDate><ManufactureDate>2026-02-01</ManufactureDate></SalesInvoiceGetItemsDetailsChildAPI>"
                + "<SalesInvoiceGetItemsDetailsChildAPI><ItemCode>I2</ItemCode></SalesInvoiceGetItemsDetailsChildAPI></Items></SalesInvoiceGetItemsDetailsHeaderAPI>"
                + "<SalesInvoiceGetItemsDetailsHeaderAPI><InvDocNum>9002</InvDocNum><Items><SalesInvoiceGetItemsDetailsChildAPI>"
                + "<ItemCode>I3</ItemCode></SalesInvoiceGetItemsDetailsChildAPI></Items></SalesInvoiceGetItemsDetailsHeaderAPI>");

            var invoices = _parser.ParseSalesDetails();
            var headerMapper = new SalesModelMapper();
            // Parsing ran outside OnThaiHost; only mapping, where the invoices' date text becomes
            // DateTime values, runs under the Thai culture.
            var headers = OnThaiHost(() => headerMapper.MapListOrEmpty(invoices));
            var lineMapper = new SalesItemDetailModelMapper();
            // ToList forces the lazy Select, so the line mapping really happens under the Thai
            // culture and not later at the asserts.
            var lines = OnThaiHost(() => invoices.Select(i => lineMapper.MapListOrEmpty(i.salesInvoiceDetails.ItemDetails)).ToList());

            Assert.Equal(new decimal?[] { 9001, 9002 }, headers.Select(h => h.Sih_No));
            // InvDate carries a time part, 2026-11-02T00:00:00, and is still expected to equal the
            // plain date.
            Assert.Equal(new DateTime(2026, 11, 2), headers[0].Sih_Date);
            Assert.Equal(new DateTime(2026, 12, 2), headers[0].Sih_DueDate);
            Assert.Equal(new DateTime(2026, 11, 3), headers[0].Sih_Lr_Date);
            Assert.Equal(new DateTime(2028, 1, 31), lines[0][0].Sid_ExpDate);
            Assert.Equal(new DateTime(2026, 2, 1), lines[0][0].Sid_MnfDate);
            Assert.Equal(new[] { "I1", "I2" }, lines[0].Select(l => l.Sid_Item_Code));
            Assert.Equal(3m, lines[0][0].Sid_Qty);
            Assert.Equal("I3", Assert.Single(lines[1]).Sid_Item_Code);

            // Month 13 and day 45 can't form a date, so mapping must throw rather than store null.
            invoices[1].DueDate = "2026-13-45";
            Assert.Throws<FormatException>(() => headerMapper.Map(invoices[1]));
            // Cleared before LrDate is tested, so the second throw can only come from the LR date.
            invoices[1].DueDate = null;
            invoices[1].LrDate = "2026-13-45";
            Assert.Throws<FormatException>(() => headerMapper.Map(invoices[1]));
        }

        [Fact]
        public void SalesOrderFeed_GivesReferenceData()
        {
            FeedServer.Serve("salesOrderSAP", "ArrayOfGetSalesOrder",
                "<GetSalesOrder><RefrenceNo>31</RefrenceNo><SalesOrderNo>SO-1</SalesOrderNo></GetSalesOrder>"
                + "<GetSalesOrder><RefrenceNo>32</RefrenceNo><ItemCode>I2</ItemCode></GetSalesOrder>");

            var orders = _parser.GetSalesOrderRefData();

            // Reference numbers arrive as longs, 31 and 32.
            Assert.Equal(new long[] { 31, 32 }, orders.Select(o => o.RefNo));
            Assert.Equal("SO-1", orders[0].SalesOrderNumber);
            Assert.Equal("I2", orders[1].SA_ITEM_CD);
        }

        [Fact]
        public void MaxMrpFeed_MapsPrices()
        {
            FeedServer.Serve("MaxMRP", "ArrayOfMaxBatchPrice",
                "<MaxBatchPrice><DrugCode>D1</DrugCode><MaximumMRP>12.75</MaximumMRP><TaxPercent>12</TaxPercent></MaxBatchPrice>"
                + "<MaxBatchPrice><DrugCode>D2</DrugCode><InvntryUom>Strip</InvntryUom></MaxBatchPrice>");

            // The parsed records pass through the mapper in one list call; MaximumMRP and
            // TaxPercentage are read as numbers and InvntryUom as the unit text.
            var prices = new MaxMrpModelMapper().MapListOrEmpty(_parser.GetMaxMrp());

            Assert.Equal(new[] { "D1", "D2" }, prices.Select(p => p.DrugCode));
            Assert.Equal(12.75m, prices[0].MaximumMRP);
            Assert.Equal((short?)12, prices[0].TaxPercentage);
            Assert.Equal("Strip", prices[1].InventoryUOMString);
        }

        [Fact]
        public void StoreFeed_GivesStoreDetails()
        {
            FeedServer.Serve("storeDetail", "ArrayOfCustomerMasterDetails",
                "<CustomerMasterDetails><Store_Id>4</Store_Id><Code>C1</Code><Name>Main Road</Name></CustomerMasterDetails>"
                + "<CustomerMasterDetails><Code>C2</Code><DrugLic20>DL-20</DrugLic20></CustomerMasterDetails>");

            var stores = _parser.ParseStoreData();

            Assert.Equal(4, stores[0].Store_Id);
            Assert.Equal("Main Road", stores[0].Store_Name);
            Assert.Equal("C2", stores[1].StoreNo);
            // The DrugLic20 element is expected in the first licence field.
            Assert.Equal("DL-20", stores[1].Store_Drug_LIC1);
        }

        [Fact]
        public void PurchaseOrderXml_WritesOrderLinesDocDateAndNil()
        {
            // No store code is set, and the written CardCode is expected as an explicit nil
            // element rather than left out.
            var order = new SalesOrder
            {
                Store_Name = "Main Road",
                Po_Date = "20261214",
                SalesOrderDetails = new[]
                {
                    new SalesOrderDetails { ItemCode = "I1", Pi_Qty = 2 },
                    new SalesOrderDetails { ItemCode = "I2", Rate = 9.5m }
                }
            };

            // The output is parsed back with XElement, so the checks read elements by name from
            // the generated text.
            var xml = XElement.Parse(_parser.GeneratePurchaseOrderXml(new List<SalesOrder> { order }));

            var written = Assert.Single(xml.Elements("SalesOrder"));
            Assert.Equal("20261214", (string)written.Element("DocDate"));
            // Po_Date is expected unchanged in both DocDate and DocDueDate.
            Assert.Equal("20261214", (string)written.Element("DocDueDate"));
            Assert.Equal("true", (string)written.Element("CardCode").Attribute(XNamespace.Get("http://www.w3.org/2001/XMLSchema-instance") + "nil"));
            Assert.Equal(new[] { "I1", "I2" }, written.Elements("SalesOrderDetails").Select(d => (string)d.Element("ItemCode")));
            // The second line's rate of 9.5m is expected as the text 9.5.
            Assert.Equal("9.5", (string)written.Elements("SalesOrderDetails").Last().Element("Price"));
        }

        [Theory]
        [InlineData(null)]
        [InlineData("ArrayOfItemGroup")]
        public void FailedFeed_IsListedLoggedAndRethrown(string root)
        {
            // With no root the feed answers 404; otherwise it sends a document with the wrong root.
            if (root == null)
                FeedServer.Remove("itm_stock");
            else
                FeedServer.Serve("itm_stock", root, "");

            // ThrowsAny is used because the two cases throw different types: WebException for the
            // 404 and InvalidOperationException for the wrong root.
            var ex = Assert.ThrowsAny<Exception>(() => _parser.ParseMedicineStock());

            Assert.IsType(root == null ? typeof(WebException) : typeof(InvalidOperationException), ex);
            // The error list is expected to hold exactly the thrown exception's message chain, in
            // AllMessages order.
            Assert.Equal(ex.AllMessages(), _errors);
            // One row, because this test's folder holds a new database and the failed load writes
            // its own failure row.
            var row = Assert.Single(LogRows());
            Assert.False(row.IsSuccess);
            Assert.Equal(0, row.Row_Count);
            // The row's text is the error list joined with commas and no spaces.
            Assert.Equal(string.Join(",", _errors), row.Log_Text);
        }

        [Theory]
        [InlineData("salesOrderSAP", "ArrayOfGetSalesOrder", typeof(InvalidOperationException))]
        [InlineData("MaxMRP", "ArrayOfMaxBatchPrice", typeof(InvalidOperationException))]
        [InlineData("storeDetail", "ArrayOfCustomerMasterDetails", typeof(InvalidOperationException))]
        [InlineData("sales_invoice", "ArrayOfSalesInvoiceGetItemsDetailsHeaderAPI", typeof(ArgumentNullException))]
        public void EmptyFeed_Fails(string setting, string root, Type expected)
        {
            FeedServer.Serve(setting, root, "");
            // Picks the parser method for the setting; any other setting falls through to
            // ParseSalesDetails, which the last data row uses.
            Func<object> load = setting switch
            {
                "salesOrderSAP" => _parser.GetSalesOrderRefData,
                "MaxMRP" => _parser.GetMaxMrp,
                "storeDetail" => _parser.ParseStoreData,
                _ => _parser.ParseSalesDetails
            };

            // A feed with an empty array doesn't give an empty list: each of these loads is
            // expected to throw, the sales invoice one with ArgumentNullException.
            Assert.Throws(expected, () => load());
            Assert.NotEmpty(_errors);
            // The failure still records messages and writes one failure row before rethrowing.
            Assert.False(Assert.Single(LogRows()).IsSuccess);
        }

        [Fact]
        public void LoadLog_CommitsOneRow()
        {
            // Called directly, without a feed, to check the log write on its own.
            DatabaseLog.LoadLog("Stock loaded", true, 2);

            var row = Assert.Single(LogRows());
            Assert.Equal("Stock loaded", row.Log_Text);
            Assert.True(row.IsSuccess);
            Assert.Equal(2, row.Row_Count);
            // Log_Date is expected to be local time close to now; a minute of slack covers slow
            // runs.
            Assert.True(row.Log_Date > DateTime.Now.AddMinutes(-1));
        }
    }
}
