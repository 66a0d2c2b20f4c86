/*
 * Downloads XML feeds over HTTP and turns each one into a typed list. Each fetching method takes
 * the same path: GetXmlFromUrl joins the base URL to a feed name from the settings,
 * Deserializer<T> reads the body into a wrapper type, and a mapper or ToList builds the result.
 * When a method fails, it adds the messages to the caller's error list, writes a failure row
 * through DatabaseLog and rethrows. The settings are read once in the constructor and kept for the
 * object's lifetime.
 */
using VELBEZA.CPOS.DAL.DBHelper;
using Cpos.XmlCore.Mappers;
using Cpos.XmlCore.Models;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace Cpos.XmlCore.Operations
{
    public class Parser
    {
        /// <summary>
        /// Base address for every feed. GetXmlFromUrl appends the feed name to it directly and adds
        /// no separator between them.
        /// </summary>
        private readonly string _urlPath;
        private readonly string _itmMaster;
        private readonly string _itmGrp;
        private readonly string _itmStock;
        private readonly string _xmlPath;
        private readonly string _po_file_Name;
        private readonly string _outstanding_file_name;
        private readonly string _pending_file_name;
        private readonly string _store_payment_file;
        private readonly string _sales_invoice;
        private readonly string _sales_order;
        private readonly string _storeDetail;
        private readonly string _max_mrp;
        /// <summary>
        /// Belongs to the caller. Only the reference is stored, so messages added in the catch
        /// blocks are still visible to the caller after a failed call.
        /// </summary>
        private readonly List<string> _errorLogs;

        /// <summary>
        /// A missing settings key gives null. Concatenating null adds nothing, so a missing feed
        /// key sends the request to the bare base URL.
        /// </summary>
        public Parser(List<string> errorLogs)
        {
            _urlPath = ConfigurationManager.AppSettings["sap_url"];
            _itmMaster = ConfigurationManager.AppSettings["itm_master"];
            _itmGrp = ConfigurationManager.AppSettings["itm_grp"];
            _itmStock = ConfigurationManager.AppSettings["itm_stock"];
            _xmlPath = ConfigurationManager.AppSettings["xml_path"];
            _po_file_Name = ConfigurationManager.AppSettings["purchase_file"];
            _outstanding_file_name = ConfigurationManager.AppSettings["outstanding_payment"];
            _pending_file_name = ConfigurationManager.AppSettings["pending_payment"];
            _store_payment_file = ConfigurationManager.AppSettings["storewise_payment"];
            _sales_order = ConfigurationManager.AppSettings["salesOrderSAP"];
            _storeDetail = ConfigurationManager.AppSettings["storeDetail"];
            _sales_invoice = ConfigurationManager.AppSettings["sales_invoice"];
            _max_mrp = ConfigurationManager.AppSettings["MaxMRP"];
            _errorLogs = errorLogs;
        }

        /// <summary>
        /// Fetches the item-group feed and maps its MedicineGroups entries into
        /// MedicineCategoryMaster entities.
        /// </summary>
        public List<MedicineCategoryMaster> ParseMedicineGroupMaster()
        {
            try
            {
                Console.WriteLine("Updating Medicine category Master table from Xml..");
                var xml = GetXmlFromUrl(_itmGrp);
                var medicineGroupList = Deserializer<ArrayOfMedicineCategoryMasterModel>.Deserialize(xml);
                return new MedicineCategoryMasterMapper().MapListOrEmpty(medicineGroupList.MedicineGroups);
            }
            catch (Exception ex)
            {
                // The same message list goes to the caller's log and, joined with commas, to one
                // database row. For example, "a" and "b" become "a,b". Aggregate has no seed, so
                // it needs at least one message.
                var errors = ex.AllMessages();
                Console.WriteLine("Error in Parser");
                _errorLogs.AddRange(errors);
                // Logged as a failure with a row count of 0. If this database write throws, its
                // exception leaves the method in place of the first one.
                DatabaseLog.LoadLog(errors.Aggregate((i, j) => i + "," + j), false, 0);
                // Rethrows so the caller still sees the failure after it has been recorded.
                throw ex;
            }
        }

        /// <summary>
        /// Fetches the item-stock feed and maps its ItemStocks into MedicineStockDetail entities.
        /// Errors are reported the same way as in ParseMedicineGroupMaster.
        /// </summary>
        public List<MedicineStockDetail> ParseMedicineStock()
        {
            try
            {
                Console.WriteLine("Updating Medicine Stock table from Xml..");
                var xml = GetXmlFromUrl(_itmStock);
                var medicineStockList = Deserializer<ArrayOfItemStockModel>.Deserialize(xml);
                return new MedicineStockDetailMapper().MapListOrEmpty(medicineStockList.ItemStocks);
            }
            catch (Exception ex)
            {
                var errors = ex.AllMessages();
                Console.WriteLine("Error in Parser");
                _errorLogs.AddRange(errors);
                DatabaseLog.LoadLog(errors.Aggregate((i, j) => i + "," + j), false, 0);
                throw ex;
            }
        }

        /// <summary>
        /// Fetches the item-master feed and maps MedicineDetails into MedicineMasterWrapper
        /// objects. Errors are reported in the same way as the other feeds.
        /// </summary>
        public List<MedicineMasterWrapper> ParseMedicineMaster()
        {
            try
            {
                Console.WriteLine("Parsing Medicine Master table from Xml..");
                var xml = GetXmlFromUrl(_itmMaster);
                var medicineMasterList = Deserializer<ArraOfMedicineMaster>.Deserialize(xml);
                return new MedicineMasterMapper().MapListOrEmpty(medicineMasterList.MedicineDetails);
            }
            catch (Exception ex)
            {
                var errors = ex.AllMessages();
                Console.WriteLine("Error in Parser");
                _errorLogs.AddRange(errors);
                DatabaseLog.LoadLog(errors.Aggregate((i, j) => i + "," + j), false, 0);
                throw ex;
            }
        }

        /// <summary>
        /// Serializes the given orders to an XML string and makes no network call. A serialization
        /// error is still logged to the list and the database, then rethrown.
        /// </summary>
        public string GeneratePurchaseOrderXml(List<SalesOrder> salesOrders)
        {
            try
            {
                return Deserializer<List<SalesOrder>>.Serialize(salesOrders);
            }
            catch (Exception ex)
            {
                var errors = ex.AllMessages();
                Console.WriteLine("Error in Generating XML");
                _errorLogs.AddRange(errors);
                DatabaseLog.LoadLog(errors.Aggregate((i, j) => i + "," + j), false, 0);
                throw ex;
            }
        }

        /// <summary>
        /// Fetches the outstanding-payment feed and maps OutStandingDetails into
        /// PaymentOutstandingDetail entities.
        /// </summary>
        public List<PaymentOutstandingDetail> ParseOustandingPaymentDetail()
        {
            try
            {
                Console.WriteLine("Parsing Outstanding payment from Xml..");
                var xml = GetXmlFromUrl(_outstanding_file_name);
                var outstandPayment = Deserializer<ArraOfOutstandingPayment>.Deserialize(xml);
                return new OutstandingPaymentModelMapper().MapListOrEmpty(outstandPayment.OutStandingDetails);
            }
            catch (Exception ex)
            {
                var errors = ex.AllMessages();
                Console.WriteLine("Error in Parser");
                _errorLogs.AddRange(errors);
                DatabaseLog.LoadLog(errors.Aggregate((i, j) => i + "," + j), false, 0);
                throw ex;
            }
        }

        /// <summary>
        /// Fetches the pending-payment feed and maps PendingDetails into InvoicePendingPayment
        /// entities.
        /// </summary>
        public List<InvoicePendingPayment> ParsePendingPaymentDetail()
        {
            try
            {
                Console.WriteLine("Parsing pending payment from Xml..");
                var xml = GetXmlFromUrl(_pending_file_name);
                var pendingPayment = Deserializer<ArrayOfPendingPayment>.Deserialize(xml);
                return new PendingPaymentModelMapper().MapListOrEmpty(pendingPayment.PendingDetails);
            }
            catch (Exception ex)
            {
                var errors = ex.AllMessages();
                Console.WriteLine("Error in Parser");
                _errorLogs.AddRange(errors);
                DatabaseLog.LoadLog(errors.Aggregate((i, j) => i + "," + j), false, 0);
                throw ex;
            }
        }

        /// <summary>
        /// Fetches the store-payment feed and maps StorePaymentDetails into StorePaymentDetail
        /// entities.
        /// </summary>
        public List<StorePaymentDetail> ParseStorePaymentDetail()
        {
            try
            {
                Console.WriteLine("Parsing Store payment Detail from Xml..");
                var xml = GetXmlFromUrl(_store_payment_file);
                var storePayment = Deserializer<ArrayOfStorePayment>.Deserialize(xml);
                return new StorePaymentDetailModelMapper().MapListOrEmpty(storePayment.StorePaymentDetails);
            }
            catch (Exception ex)
            {
                var errors = ex.AllMessages();
                Console.WriteLine("Error in Parser");
                _errorLogs.AddRange(errors);
                DatabaseLog.LoadLog(errors.Aggregate((i, j) => i + "," + j), false, 0);
                throw ex;
            }
        }

        /// <summary>
        /// Returns the deserialized sale header records as they are, with no mapper step.
        /// </summary>
        public List<SalesInvoiceHeaderModel> ParseSalesDetails()
        {
            try
            {
                Console.WriteLine("Parsing Sale Detail from Xml..");
                var xml = GetXmlFromUrl(_sales_invoice);
                var sales = Deserializer<ArrayOfSales>.Deserialize(xml);
                // There is no null check here. A null headerDetails makes ToList throw, and the
                // catch below logs and rethrows that exception.
                return sales.headerDetails.ToList();
            }
            catch (Exception ex)
            {
                var errors = ex.AllMessages();
                Console.WriteLine("Error in Parser");
                _errorLogs.AddRange(errors);
                DatabaseLog.LoadLog(errors.Aggregate((i, j) => i + "," + j), false, 0);
                throw ex;
            }
        }

        /// <summary>
        /// Returns the sales-order records from the feed without mapping them.
        /// </summary>
        public List<SalesOrderSAP> GetSalesOrderRefData()
        {
            try
            {
                Console.WriteLine("Parsing SalesOrder data");
                var xml = GetXmlFromUrl(_sales_order);
                var salesOrders = Deserializer<ArrayOfGetSalesOrder>.Deserialize(xml);
                // An empty wrapper counts as an error. The exception thrown here is caught just
                // below, so it is logged to both places and rethrown like any other failure.
                if (salesOrders.SalesOrderFromSAP == null)
                    throw new InvalidOperationException("There are no data to update.");

                return salesOrders.SalesOrderFromSAP.ToList();
            }
            catch (Exception ex)
            {
                var errors = ex.AllMessages();
                Console.WriteLine("Error in Parser");
                _errorLogs.AddRange(errors);
                DatabaseLog.LoadLog(errors.Aggregate((i, j) => i + "," + j), false, 0);
                throw ex;
            }
        }

        /// <summary>
        /// Returns the max MRP records from the feed without mapping them.
        /// </summary>
        public List<MaxMrpModel> GetMaxMrp()
        {
            try
            {
                Console.WriteLine("Parsing Max MRP data");
                var xml = GetXmlFromUrl(_max_mrp);
                var maxMrps = Deserializer<ArrayOfMaxMrp>.Deserialize(xml);
                // A missing MaxMrpDetails element raises an exception, which the catch below
                // records and rethrows.
                if (maxMrps.MaxMrpDetails == null)
                    throw new InvalidOperationException("There are no data to update.");

                return maxMrps.MaxMrpDetails.ToList();
            }
            catch (Exception ex)
            {
                var errors = ex.AllMessages();
                Console.WriteLine("Error in Parser");
                _errorLogs.AddRange(errors);
                DatabaseLog.LoadLog(errors.Aggregate((i, j) => i + "," + j), false, 0);
                throw ex;
            }
        }

        /// <summary>
        /// Reads the store-detail feed as customer master records and maps them into Store_Detail
        /// entities.
        /// </summary>
        public List<Store_Detail> ParseStoreData()
        {
            try
            {
                Console.WriteLine("Parsing Store detail data");
                var xml = GetXmlFromUrl(_storeDetail);
                var customerMasters = Deserializer<ArrayOfCustomerMasterDetails>.Deserialize(xml);
                // Stops before mapping when the feed holds no CustomerDetail entries, and reports
                // that through the catch below.
                if (customerMasters.CustomerDetail == null)
                    throw new InvalidOperationException("There are no data to update.");

                return new CustomerMasteDetailMapper().MapListOrEmpty(customerMasters.CustomerDetail);
            }
            catch (Exception ex)
            {
                var errors = ex.AllMessages();
                Console.WriteLine("Error in Parser");
                _errorLogs.AddRange(errors);
                DatabaseLog.LoadLog(errors.Aggregate((i, j) => i + "," + j), false, 0);
                throw ex;
            }
        }

        /// <summary>
        /// Downloads the body as a string in a synchronous call. The request asks for XML and sends
        /// a browser-style User-Agent. WebClientWithTimeout lets each request run for up to five
        /// minutes.
        /// </summary>
        private string GetXmlFromUrl(string path)
        {
            using (var client = new WebClientWithTimeout())
            {
                client.Headers.Add("accept", "application/xml");
                client.Headers[System.Net.HttpRequestHeader.UserAgent] = "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/535.2 (KHTML, like Gecko) Chrome/15.0.874.121 Safari/535.2";
                // The feed name is glued onto the base URL as it stands, so any slash between them
                // must already be in one of the two settings.
                return client.DownloadString(_urlPath + path);
            }
        }
    }
}
