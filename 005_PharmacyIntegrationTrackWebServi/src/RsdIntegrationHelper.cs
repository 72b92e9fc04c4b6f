/*
 * Wraps a set of SOAP service clients behind static async methods that turn app models into
 * request objects and turn the replies back into app models. Most notify methods follow the same
 * path. They read the shared static credentials and open a client. They pass the caller's products
 * through getProducts, which parses a QR string when one is present. They send the products and
 * then map each returned result code to a description taken from the cached ERRORCODELIST.
 * SetCurrentCredentials must be awaited first, because it stores the user name and password and
 * loads that error-code list. Service faults come back to callers as plain exceptions carrying the
 * fault text and its looked-up description. The country, city and stakeholder lookups let faults
 * pass through unchanged.
 */
using RsdIntegration.Services;
using PharmacyIntegrationTrack.WebServices.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PharmacyIntegrationTrack.WebServices
{
    /// <summary>
    /// Holds only static members, so the credentials and the error-code cache are shared by every
    /// caller in the process. A later SetCurrentCredentials call replaces them for all requests
    /// that follow.
    /// </summary>
    public class RsdIntegrationHelper
    {
        /// <summary>
        /// Cache of service error codes and their descriptions, filled by GetErrorCodeList. Every
        /// result mapping and fault handler searches it by Code, so it must be loaded before any
        /// notify method runs, because LINQ's FirstOrDefault does not accept a null source.
        /// </summary>
        public static List<ResultCodeViewModel> ERRORCODELIST { set; get; }

        /// <summary>
        /// Sends a sale with doctor, patient, prescription and target fields plus the product list.
        /// Returns the notification id and one result row for each product the service reports
        /// back.
        /// </summary>
        public static async System.Threading.Tasks.Task<RsdResultModel> PharmacySale(PharmacySaleModel model)
        {
            // Only FaultException is caught, so communication errors, timeouts and exceptions from
            // QR parsing leave the method unchanged. The using declaration sits inside the try, so
            // the client is disposed when the try block is left, before the catch runs.
            try
            {
                using RsdIntegration.PharmacySaleServiceClient phClient = new RsdIntegration.PharmacySaleServiceClient();
                // Credentials are copied onto the client before Open because WCF does not allow a
                // client's credentials to be changed once its channel has been opened.
                phClient.ClientCredentials.UserName.UserName = UserName;
                phClient.ClientCredentials.UserName.Password = Password;
                // Open is called explicitly after the credentials are set. The lookup methods near
                // the end of the class skip this step and rely on the client opening itself on its
                // first call.
                phClient.Open();
                // getProducts runs after Open, so a malformed QR code fails after the connection
                // is already open. The same array feeds both the request and the BarCode lookup
                // below.
                var productList = getProducts(model.Products);
                // Awaits the proxy call and unwraps the body property. XDSpecified is true only
                // when XD differs from its type's default value; under the XmlSerializer
                // convention, a false flag leaves the XD element out of the message.
                var response = (await phClient.notifyPharmacySaleAsync(new RsdIntegration.pharmacySaleServiceRequest
                {
                    DOCTORID = model.DOCTORID,
                    PATIENTNATIONALID = model.PATIENTNATIONALID,
                    PRESCRIPTIONDATE = model.PRESCRIPTIONDATE,
                    PRESCRIPTIONID = model.PRESCRIPTIONID,
                    TOGLN = model.TOGLN,
                    PRODUCTLIST = productList.Select(p => new RsdIntegration.product()
                    {
                        BN = p.BN,
                        GTIN = p.GTIN,
                        SN = p.SN,
                        XD = p.XD,
                        XDSpecified = p.XD != default,
                    }).ToArray()
                })).PharmacySaleServiceResponse;

                // Each returned product is matched back to the sent product with the same SN to
                // recover the original QR text. For products entered without a QR code, BarCode
                // stays null, and duplicate serials resolve to the first one sent. Description is
                // null when RC has no entry in ERRORCODELIST.
                return new RsdResultModel
                {
                    NotificationId = response.NOTIFICATIONID,
                    ProductList = response.PRODUCTLIST
                    .Select(p => new ResultCodeViewModel
                    {
                        BarCode = productList.FirstOrDefault(q => q.SN == p.SN).QrCode,
                        Code = p.RC,
                        Description = ERRORCODELIST.FirstOrDefault(r => r.Code == p.RC)?.Description
                    }).ToList()
                };

            }
            catch (System.ServiceModel.FaultException ex)
            {
                // The fault message is treated as an error code. Worked example: a fault message
                // "E1" with a cached entry ("E1", "Bad serial") becomes "E1:Bad serial"; with no
                // match, the null description concatenates as empty, giving "E1:". Callers see a
                // plain Exception, not a FaultException.
                throw new Exception(ex.Message + ":" + ERRORCODELIST.FirstOrDefault(r => r.Code == ex.Message)?.Description);
            }
        }

        /// <summary>
        /// Cancels a sale. It sends only the prescription id, the target field and the products,
        /// and maps the reply the same way PharmacySale does.
        /// </summary>
        public static async System.Threading.Tasks.Task<RsdResultModel> PharmacyCancelSale(PharmacyCancelSaleModel model)
        {
            try
            {
                using RsdIntegrationSaleCancel.PharmacySaleCancelServiceClient phClient = new RsdIntegrationSaleCancel.PharmacySaleCancelServiceClient();
                phClient.ClientCredentials.UserName.UserName = UserName;
                phClient.ClientCredentials.UserName.Password = Password;
                phClient.Open();
                var productList = getProducts(model.Products);
                // Unlike the sale request, this one carries no doctor, patient or
                // prescription-date fields.
                var response = (await phClient.notifyPharmacySaleCancelAsync(new RsdIntegrationSaleCancel.pharmacySaleCancelServiceRequest
                {
                    PRESCRIPTIONID = model.PRESCRIPTIONID,
                    TOGLN = model.TOGLN,
                    PRODUCTLIST = productList.Select(p => new RsdIntegrationSaleCancel.product()
                    {
                        BN = p.BN,
                        GTIN = p.GTIN,
                        SN = p.SN,
                        XD = p.XD,
                        XDSpecified = p.XD != default,
                    }).ToArray()
                })).PharmacySaleCancelServiceResponse;

                // Result rows follow the order of the service's PRODUCTLIST, not the order of
                // model.Products.
                return new RsdResultModel
                {
                    NotificationId = response?.NOTIFICATIONID,
                    ProductList = response.PRODUCTLIST
                    .Select(p => new ResultCodeViewModel
                    {
                        BarCode = productList.FirstOrDefault(q => q.SN == p.SN).QrCode,
                        Code = p.RC,
                        Description = ERRORCODELIST.FirstOrDefault(r => r.Code == p.RC)?.Description
                    }).ToList()
                };

            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new Exception(ex.Message + ":" + ERRORCODELIST.FirstOrDefault(r => r.Code == ex.Message)?.Description);
            }
        }

        /// <summary>
        /// Reports acceptance of the given products. The request carries only the product list,
        /// with no target or prescription field.
        /// </summary>
        public static async System.Threading.Tasks.Task<RsdResultModel> Accept(AcceptModel model)
        {
            try
            {
                using RsdIntegrationAccept.AcceptServiceClient phClient = new RsdIntegrationAccept.AcceptServiceClient();
                phClient.ClientCredentials.UserName.UserName = UserName;
                phClient.ClientCredentials.UserName.Password = Password;
                phClient.Open();
                var productList = getProducts(model.Products);
                var response = (await phClient.notifyAcceptAsync(new RsdIntegrationAccept.acceptServiceRequest
                {
                    PRODUCTLIST = productList.Select(p => new RsdIntegrationAccept.product()
                    {
                        BN = p.BN,
                        GTIN = p.GTIN,
                        SN = p.SN,
                        XD = p.XD,
                        XDSpecified = p.XD != default,
                    }).ToArray()
                })).AcceptServiceResponse;


                // The row count equals the number of products the service returns, which can
                // differ from the number sent. A product that is absent from the reply gets no
                // row.
                return new RsdResultModel
                {
                    NotificationId = response?.NOTIFICATIONID,
                    ProductList = response.PRODUCTLIST
                    .Select(p => new ResultCodeViewModel
                    {
                        BarCode = productList.FirstOrDefault(q => q.SN == p.SN).QrCode,
                        Code = p.RC,
                        Description = ERRORCODELIST.FirstOrDefault(r => r.Code == p.RC)?.Description
                    }).ToList()
                };

            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new Exception(ex.Message + ":" + ERRORCODELIST.FirstOrDefault(r => r.Code == ex.Message)?.Description);
            }
        }

        /// <summary>
        /// Reports a return to the target given in TOGLN. The request and result have the same
        /// shape as Accept, plus that one field.
        /// </summary>
        public static async System.Threading.Tasks.Task<RsdResultModel> Return(ReturnModel model)
        {
            try
            {
                using RsdIntegrationReturn.ReturnServiceClient phClient = new RsdIntegrationReturn.ReturnServiceClient();
                phClient.ClientCredentials.UserName.UserName = UserName;
                phClient.ClientCredentials.UserName.Password = Password;
                phClient.Open();
                var productList = getProducts(model.Products);
                var response = (await phClient.notifyReturnAsync(new RsdIntegrationReturn.returnServiceRequest
                {
                    TOGLN = model.TOGLN,
                    PRODUCTLIST = productList.Select(p => new RsdIntegrationReturn.product()
                    {
                        BN = p.BN,
                        GTIN = p.GTIN,
                        SN = p.SN,
                        XD = p.XD,
                        XDSpecified = p.XD != default,
                    }).ToArray()
                })).ReturnServiceResponse;

                return new RsdResultModel
                {
                    NotificationId = response?.NOTIFICATIONID,
                    ProductList = response.PRODUCTLIST
                    .Select(p => new ResultCodeViewModel
                    {
                        BarCode = productList.FirstOrDefault(q => q.SN == p.SN).QrCode,
                        Code = p.RC,
                        Description = ERRORCODELIST.FirstOrDefault(r => r.Code == p.RC)?.Description
                    }).ToList()
                };

            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new Exception(ex.Message + ":" + ERRORCODELIST.FirstOrDefault(r => r.Code == ex.Message)?.Description);
            }
        }

        /// <summary>
        /// Fetches the drug list filtered by the model's DRUGSTATUS. Returns the proxy's drug array
        /// as is, with no mapping and no error-code lookup.
        /// </summary>
        public static async System.Threading.Tasks.Task<RsdIntegrationDrugList.drug[]> DrugLists(DrugListModel model)
        {
            using RsdIntegrationDrugList.DrugListServiceClient phClient = new RsdIntegrationDrugList.DrugListServiceClient();
            // Here the client is declared before the try, so it stays alive through the catch and
            // is disposed only when the method exits.
            try
            {
                phClient.ClientCredentials.UserName.UserName = UserName;
                phClient.ClientCredentials.UserName.Password = Password;
                phClient.Open();
                var response = (await phClient.getDrugListAsync(new RsdIntegrationDrugList.drugListServiceRequest
                {
                    DRUGSTATUS = model.DRUGSTATUS
                })).DrugListServiceResponse;

                // The caller receives the generated proxy type directly, so any change to the
                // service contract reaches callers of this method.
                return response.DRUGLIST;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new Exception(ex.Message + ":" + ERRORCODELIST.FirstOrDefault(r => r.Code == ex.Message)?.Description);
            }
        }

        /// <summary>
        /// Loads every error code from the service, caches it in ERRORCODELIST and returns that
        /// same list. Without a user name it returns null and keeps the current cache.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<ResultCodeViewModel>> GetErrorCodeList()
        {
            // Only UserName is checked; a null Password does not stop the request.
            if (UserName != null)
            {
                using RsdIntegrationErrorCodeList.ErrorCodeListServiceClient errorClient = new RsdIntegrationErrorCodeList.ErrorCodeListServiceClient();
                errorClient.ClientCredentials.UserName.UserName = UserName;
                errorClient.ClientCredentials.UserName.Password = Password;
                // There is no explicit Open here, because the WCF client opens itself on its first
                // call. There is no FaultException handler either, so faults reach the caller
                // unchanged.
                var errorResponse = (await errorClient.getErrorCodeListAsync(new RsdIntegrationErrorCodeList.errorCodeListServiceRequest())).ErrorCodeListServiceResponse;
                // Each code's description lines are joined with "\n": an entry with descriptions
                // "A" and "B" gets "A\nB", and one with a null ERRORCODEDESC gets a null
                // Description. The assignment replaces the whole cache in one step.
                ERRORCODELIST = errorResponse.ERRORCODELIST
                    .Select(err => new ResultCodeViewModel
                    {
                        Code = err.CODE,
                        Description = err.ERRORCODEDESC != null ? string.Join("\n", err.ERRORCODEDESC.Select(e => e.DESCRIPTION)) : null
                    }).ToList();

                return ERRORCODELIST;
            }

            return null;
        }

        /// <summary>
        /// Reports a transfer of the products to TOGLN and maps the results the same way as the
        /// other notify methods.
        /// </summary>
        public static async System.Threading.Tasks.Task<RsdResultModel> Transfer(TransferModel model)
        {
            try
            {
                using RsdIntegrationTransfer.TransferServiceClient phClient = new RsdIntegrationTransfer.TransferServiceClient();
                phClient.ClientCredentials.UserName.UserName = UserName;
                phClient.ClientCredentials.UserName.Password = Password;
                phClient.Open();
                var productList = getProducts(model.Products);
                var response = (await phClient.notifyTransferAsync(new RsdIntegrationTransfer.transferServiceRequest
                {
                    TOGLN = model.TOGLN,
                    PRODUCTLIST = productList.Select(p => new RsdIntegrationTransfer.product()
                    {
                        BN = p.BN,
                        GTIN = p.GTIN,
                        SN = p.SN,
                        XD = p.XD,
                        XDSpecified = p.XD != default,
                    }).ToArray()
                })).TransferServiceResponse;
                // NotificationId comes from the reply body, and each row's BarCode is recovered by
                // SN from the array built before the call.
                return new RsdResultModel
                {
                    NotificationId = response?.NOTIFICATIONID,
                    ProductList = response.PRODUCTLIST
                    .Select(p => new ResultCodeViewModel
                    {
                        BarCode = productList.FirstOrDefault(q => q.SN == p.SN).QrCode,
                        Code = p.RC,
                        Description = ERRORCODELIST.FirstOrDefault(r => r.Code == p.RC)?.Description
                    }).ToList()
                };

            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new Exception(ex.Message + ":" + ERRORCODELIST.FirstOrDefault(r => r.Code == ex.Message)?.Description);
            }
        }
        /// <summary>
        /// Cancels a transfer. The request holds only the product list, with no target field.
        /// </summary>
        public static async System.Threading.Tasks.Task<RsdResultModel> TransferCancel(TransferCancelModel model)
        {
            try
            {
                using RsdIntegrationTransferCancel.TransferCancelServiceClient phClient = new RsdIntegrationTransferCancel.TransferCancelServiceClient();
                phClient.ClientCredentials.UserName.UserName = UserName;
                phClient.ClientCredentials.UserName.Password = Password;
                phClient.Open();
                var productList = getProducts(model.Products);
                var response = (await phClient.notifyTransferCancelAsync(new RsdIntegrationTransferCancel.transferCancelServiceRequest
                {
                    PRODUCTLIST = productList.Select(p => new RsdIntegrationTransferCancel.product()
                    {
                        BN = p.BN,
                        GTIN = p.GTIN,
                        SN = p.SN,
                        XD = p.XD,
                        XDSpecified = p.XD != default,
                    }).ToArray()
                })).TransferCancelServiceResponse;
                return new RsdResultModel
                {
                    NotificationId = response?.NOTIFICATIONID,
                    ProductList = response.PRODUCTLIST
                    .Select(p => new ResultCodeViewModel
                    {
                        BarCode = productList.FirstOrDefault(q => q.SN == p.SN).QrCode,
                        Code = p.RC,
                        Description = ERRORCODELIST.FirstOrDefault(r => r.Code == p.RC)?.Description
                    }).ToList()
                };

            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new Exception(ex.Message + ":" + ERRORCODELIST.FirstOrDefault(r => r.Code == ex.Message)?.Description);
            }
        }

        /// <summary>
        /// Reports deactivation of the products with a reason code and a free-text explanation.
        /// ListOfValues provides a DeactivationReason table with codes "10" to "70".
        /// </summary>
        public static async System.Threading.Tasks.Task<RsdResultModel> Deactivation(DeactivationModel model)
        {
            try
            {
                using RsdIntegrationDeactivation.DeactivationServiceClient phClient = new RsdIntegrationDeactivation.DeactivationServiceClient();
                phClient.ClientCredentials.UserName.UserName = UserName;
                phClient.ClientCredentials.UserName.Password = Password;
                phClient.Open();
                var productList = getProducts(model.Products);
                // DR and EXPLANATION are passed straight from the model with no check in this
                // method.
                var response = (await phClient.notifyDeactivationAsync(new RsdIntegrationDeactivation.deactivationServiceRequest
                {
                    DR = model.DeactivationReason,
                    EXPLANATION = model.Explanation,
                    PRODUCTLIST = productList.Select(p => new RsdIntegrationDeactivation.product()
                    {
                        BN = p.BN,
                        GTIN = p.GTIN,
                        SN = p.SN,
                        XD = p.XD,
                        XDSpecified = p.XD != default,
                    }).ToArray()
                })).DeactivationServiceResponse;
                return new RsdResultModel
                {
                    NotificationId = response?.NOTIFICATIONID,
                    ProductList = response.PRODUCTLIST
                    .Select(p => new ResultCodeViewModel
                    {
                        BarCode = productList.FirstOrDefault(q => q.SN == p.SN).QrCode,
                        Code = p.RC,
                        Description = ERRORCODELIST.FirstOrDefault(r => r.Code == p.RC)?.Description
                    }).ToList()
                };

            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new Exception(ex.Message + ":" + ERRORCODELIST.FirstOrDefault(r => r.Code == ex.Message)?.Description);
            }
        }

        /// <summary>
        /// Cancels a deactivation for the listed products. The request has no reason or explanation
        /// fields.
        /// </summary>
        public static async System.Threading.Tasks.Task<RsdResultModel> DeactivationCancel(DeactivationCancelModel model)
        {
            try
            {
                using RsdIntegrationDeactivationCancel.DeactivationCancelServiceClient phClient = new RsdIntegrationDeactivationCancel.DeactivationCancelServiceClient();
                phClient.ClientCredentials.UserName.UserName = UserName;
                phClient.ClientCredentials.UserName.Password = Password;
                phClient.Open();
                var productList = getProducts(model.Products);
                var response = (await phClient.notifyDeactivationCancelAsync(new RsdIntegrationDeactivationCancel.deactivationCancelServiceRequest
                {
                    PRODUCTLIST = productList.Select(p => new RsdIntegrationDeactivationCancel.product()
                    {
                        BN = p.BN,
                        GTIN = p.GTIN,
                        SN = p.SN,
                        XD = p.XD,
                        XDSpecified = p.XD != default,
                    }).ToArray()
                })).DeactivationCancelServiceResponse;
                return new RsdResultModel
                {
                    NotificationId = response?.NOTIFICATIONID,
                    ProductList = response.PRODUCTLIST
                    .Select(p => new ResultCodeViewModel
                    {
                        BarCode = productList.FirstOrDefault(q => q.SN == p.SN).QrCode,
                        Code = p.RC,
                        Description = ERRORCODELIST.FirstOrDefault(r => r.Code == p.RC)?.Description
                    }).ToList()
                };

            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new Exception(ex.Message + ":" + ERRORCODELIST.FirstOrDefault(r => r.Code == ex.Message)?.Description);
            }
        }

        /// <summary>
        /// Accepts a dispatch using its notification id alone. Unlike the notify methods, it
        /// returns the product list the service sends back rather than result codes.
        /// </summary>
        public static async System.Threading.Tasks.Task<AcceptDispatchResultModel> AcceptDispatch(AcceptDispatchModel model)
        {
            using RsdIntegrationAcceptDispatch.AcceptDispatchServiceClient phClient = new RsdIntegrationAcceptDispatch.AcceptDispatchServiceClient();
            try
            {
                phClient.ClientCredentials.UserName.UserName = UserName;
                phClient.ClientCredentials.UserName.Password = Password;
                phClient.Open();
                var response = (await phClient.notifyAcceptAsync(new RsdIntegrationAcceptDispatch.acceptDispatchServiceRequest
                {
                    DISPATCHNOTIFICATIONID = model.DispatchNotificationId,
                })).AcceptDispatchServiceResponse;
                // XDSpecified is copied from the reply rather than recomputed. No error-code
                // lookup is made, so ERRORCODELIST is used here only if a fault occurs.
                return new AcceptDispatchResultModel
                {
                    NotificationId = response?.NOTIFICATIONID,
                    ProductList = response.PRODUCTLIST.Select(p => new Product
                    {
                        BN = p.BN,
                        GTIN = p.GTIN,
                        SN = p.SN,
                        XD = p.XD,
                        XDSpecified = p.XDSpecified
                    }).ToList()
                };

            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new Exception(ex.Message + ":" + ERRORCODELIST.FirstOrDefault(r => r.Code == ex.Message)?.Description);
            }
        }

        /// <summary>
        /// Reads one dispatch's sender and receiver fields, date and products by notification id.
        /// The call goes through the client's notifyAcceptAsync and reads the
        /// AcceptDispatchNotificationServiceResponse property.
        /// </summary>
        public static async System.Threading.Tasks.Task<DispatchDetailResultModel> DispatchDetail(DispatchDetailModel model)
        {
            using RsdIntegrationDispatchDetails.DispatchDetailServiceClient phClient = new RsdIntegrationDispatchDetails.DispatchDetailServiceClient();
            try
            {
                phClient.ClientCredentials.UserName.UserName = UserName;
                phClient.ClientCredentials.UserName.Password = Password;
                phClient.Open();
                var response = (await phClient.notifyAcceptAsync(new RsdIntegrationDispatchDetails.dispatchDetailServiceRequest
                {
                    DISPATCHNOTIFICATIONID = model.DispatchNotificationId,
                })).AcceptDispatchNotificationServiceResponse;
                // Products are copied field by field into the app's Product type, keeping the
                // service's own XDSpecified flag.
                return new DispatchDetailResultModel
                {
                    ToGLN = response?.TOGLN,
                    FromGLN = response?.FROMGLN,
                    NotificationDate = response.NOTIFICATIONDATE,
                    DispatchNotificationId = response?.DISPATCHNOTIFICATIONID,
                    ProductList = response.PRODUCTLIST.Select(p => new Product
                    {
                        BN = p.BN,
                        GTIN = p.GTIN,
                        SN = p.SN,
                        XD = p.XD,
                        XDSpecified = p.XDSpecified
                    }).ToList()
                };

            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new Exception(ex.Message + ":" + ERRORCODELIST.FirstOrDefault(r => r.Code == ex.Message)?.Description);
            }
        }

        /// <summary>
        /// Uploads a file for TOGLN. model.File must be Base64 text, which is decoded to bytes
        /// here. Returns the checksum and transfer id reported by the service.
        /// </summary>
        public static async System.Threading.Tasks.Task<PackageUploadResultModel> PackageUpload(PackageUploadModel model)
        {
            using RsdIntegrationPackageUpload.PackageUploadServiceClient phClient = new RsdIntegrationPackageUpload.PackageUploadServiceClient();
            try
            {
                phClient.ClientCredentials.UserName.UserName = UserName;
                phClient.ClientCredentials.UserName.Password = Password;
                phClient.Open();
                // Convert.FromBase64String throws FormatException for text that is not valid
                // Base64. That exception is not a FaultException, so it passes through unchanged.
                var response = (await phClient.uploadFileAsync(new RsdIntegrationPackageUpload.packageUploadServiceRequest
                {
                    FILE = Convert.FromBase64String(model.File),
                    TOGLN = model.TOGLN,
                })).PackageUploadServiceResponse;
                return new PackageUploadResultModel
                {
                    MD5CHECKSUM = response.MD5CHECKSUM,
                    TransferId = response.TRANSFERID
                };
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new Exception(ex.Message + ":" + ERRORCODELIST.FirstOrDefault(r => r.Code == ex.Message)?.Description);
            }
        }
        /// <summary>
        /// Downloads the file for a transfer id and returns it Base64-encoded, the same text form
        /// PackageUpload decodes, along with the service's MD5 checksum.
        /// </summary>
        public static async System.Threading.Tasks.Task<PackageDownloadResultModel> PackageDownload(PackageDownloadModel model)
        {
            using RsdIntegrationPackageDownload.PackageDownloadServiceClient phClient = new RsdIntegrationPackageDownload.PackageDownloadServiceClient();
            try
            {
                phClient.ClientCredentials.UserName.UserName = UserName;
                phClient.ClientCredentials.UserName.Password = Password;
                phClient.Open();
                var response = (await phClient.downloadFileAsync(new RsdIntegrationPackageDownload.packageDownloadServiceRequest
                {
                    TRANSFERID = model.TransferId,
                })).PackageDownloadServiceResponse;
                // The checksum is passed on as received; this method does not compare it with the
                // bytes.
                return new PackageDownloadResultModel
                {
                    MD5CHECKSUM = response.MD5CHECKSUM,
                    File = Convert.ToBase64String(response.FILE)
                };
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new Exception(ex.Message + ":" + ERRORCODELIST.FirstOrDefault(r => r.Code == ex.Message)?.Description);
            }
        }

        /// <summary>
        /// Queries package transfers using the model's start and end dates, sender and receiver GLN
        /// fields and GetAll flag. Maps each transfer detail into the app's own type.
        /// </summary>
        public static async System.Threading.Tasks.Task<PackageQueryResultModel> PackageQuery(PackageQueryModel model)
        {
            using RsdIntegrationPackageQuery.PackageQueryServiceClient httpClient = new RsdIntegrationPackageQuery.PackageQueryServiceClient();
            try
            {
                httpClient.ClientCredentials.UserName.UserName = UserName;
                httpClient.ClientCredentials.UserName.Password = Password;
                httpClient.Open();
                var result = (await httpClient.packageQueryAsync(new RsdIntegrationPackageQuery.packageQueryServiceRequest
                {
                    ENDDATE = model.EndDate,
                    FROMGLN = model.FromGLN,
                    GETALL = model.GetAll,
                    STARTDATE = model.StartDate,
                    TOGLN = model.ToGLN
                })).PackageQueryServiceResponse;

                // If the response body is null, the ?. short-circuits the whole Select/ToList
                // chain, so TranferDetailsList is null rather than empty.
                return new PackageQueryResultModel
                {
                    TranferDetailsList = result?.TRANSFERDETAILLIST.Select(t => new PackageTranferDetail
                    {
                        FROMGLN = t.FROMGLN,
                        MD5CHECKSUM = t.MD5CHECKSUM,
                        SendDate = t.SENDDATE,
                        TransferId = t.TRANSFERID,
                        LastTransferDate = t.LASTTRANSFERDATE,
                        FirstTransferDate = t.FIRSTTRANSFERDATE,
                        TOGLN = t.TOGLN
                    }).ToList()
                };
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new Exception(ex.Message + ":" + ERRORCODELIST.FirstOrDefault(r => r.Code == ex.Message)?.Description);
            }
        }

        /// <summary>
        /// Asks the service for the status of each product. Returns per-product data including GLN1
        /// and GLN2, without error-code descriptions.
        /// </summary>
        public static async System.Threading.Tasks.Task<CheckStatusResultModel> CheckStatus(CheckStatusModel model)
        {
            using RsdIntegrationCheckStatus.CheckStatusServiceClient phClient = new RsdIntegrationCheckStatus.CheckStatusServiceClient();
            try
            {
                phClient.ClientCredentials.UserName.UserName = UserName;
                phClient.ClientCredentials.UserName.Password = Password;
                phClient.Open();
                var productList = getProducts(model.Products);
                var response = (await phClient.notifyCheckStatusAsync(new RsdIntegrationCheckStatus.checkStatusServiceRequest()
                {
                    PRODUCTLIST = productList.Select(p => new RsdIntegrationCheckStatus.product()
                    {
                        BN = p.BN,
                        GTIN = p.GTIN,
                        SN = p.SN,
                        XD = p.XD,
                        XDSpecified = p.XD != default,
                    }).ToArray()
                })).CheckStatusServiceResponse;

                // XDSpecified is recomputed from XD on the reply here, unlike AcceptDispatch and
                // DispatchDetail, which copy the service's flag.
                return new CheckStatusResultModel
                {
                    NotificationId = response.NOTIFICATIONID,
                    ProductList = response.PRODUCTLIST.Select(p => new CheckStatusProduct
                    {
                        BN = p.BN,
                        GTIN = p.GTIN,
                        SN = p.SN,
                        XD = p.XD,
                        XDSpecified = p.XD != default,
                        GLN1 = p.GLN1,
                        GLN2 = p.GLN2
                    }).ToList()
                };
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new Exception(ex.Message + ":" + ERRORCODELIST.FirstOrDefault(r => r.Code == ex.Message)?.Description);
            }
        }

        /// <summary>
        /// Returns the country list as code and name pairs. With no explicit Open and no fault
        /// handler, the client opens on its first call and faults propagate as FaultException.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<Models.Country>> CountryList()
        {
            using RsdIntegrationCountryList.CountryListServiceClient httpClient = new RsdIntegrationCountryList.CountryListServiceClient();
            httpClient.ClientCredentials.UserName.UserName = UserName;
            httpClient.ClientCredentials.UserName.Password = Password;
            var response = (await httpClient.getCountryListAsync(new RsdIntegrationCountryList.countryListServiceRequest())).CountryListServiceResponse;

            return response.COUNTRYLIST.Select(r => new Models.Country
            {
                CountryCode = r.COUNTRYCODE,
                CountryName = r.COUNTRYNAME
            }).ToList();
        }

        /// <summary>
        /// Returns regions, each with its own cities, as a two-level list that mirrors the nesting
        /// of the reply.
        /// </summary>
        public static async System.Threading.Tasks.Task<CityListResultModel> CityList()
        {
            using RsdIntegrationCityList.CityListServiceClient httpClient = new RsdIntegrationCityList.CityListServiceClient();
            httpClient.ClientCredentials.UserName.UserName = UserName;
            httpClient.ClientCredentials.UserName.Password = Password;
            var response = (await httpClient.getCityListAsync(new RsdIntegrationCityList.cityListServiceRequest()
            {
            })).CityListServiceResponse;

            // Each region's CITYLIST is mapped inside the region's own projection, so every city
            // stays under the region it came with.
            return new CityListResultModel
            {
                RegionList = response.REGIONLIST.Select(r => new Models.Region
                {
                    RegionId = r.REGIONID,
                    RegionName = r.REGIONNAME,
                    CityList = r.CITYLIST.Select(c => new Models.City
                    {
                        CityId = c.CITYID,
                        CityName = c.CITYNAME
                    }).ToList()
                }).ToList()
            };
        }

        /// <summary>
        /// Returns stakeholders filtered by the model's city id, GetAll flag and type. ListOfValues
        /// provides a StackeholderType table with codes 1, 2, 4, 5 and 6.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<StackeholderListResult>> StackeholderList(StackeholderListModel model)
        {
            using RsdIntegrationStakeholderList.StakeholderListServiceClient httpClient = new RsdIntegrationStakeholderList.StakeholderListServiceClient();
            httpClient.ClientCredentials.UserName.UserName = UserName;
            httpClient.ClientCredentials.UserName.Password = Password;
            var response = (await httpClient.getStakeholderListAsync(new RsdIntegrationStakeholderList.stakeholderListServiceRequest
            {
                CITYID = model.CityId,
                GETALL = model.GetAll,
                STAKEHOLDERTYPE = model.StackeholderType
            })).StakeholderListServiceResponse;

            // Maps only name, city, address, GLN and active flag; any other fields in the reply
            // are dropped.
            return response.STAKEHOLDERLIST
                .Select(s => new StackeholderListResult
                {
                    Address = s.ADDRESS,
                    CityName = s.CITYNAME,
                    StackeholderName = s.STAKEHOLDERNAME,
                    GLN = s.GLN,
                    IsActive = s.ISACTIVE
                }).ToList();
        }

        /// <summary>
        /// Reports export of the products to the country given in CountryCode; CountryList supplies
        /// the available country codes.
        /// </summary>
        public static async System.Threading.Tasks.Task<RsdResultModel> Export(ExportModel model)
        {
            try
            {
                using RsdIntegrationExport.ExportServiceClient phClient = new RsdIntegrationExport.ExportServiceClient();
                phClient.ClientCredentials.UserName.UserName = UserName;
                phClient.ClientCredentials.UserName.Password = Password;
                phClient.Open();
                var productList = getProducts(model.Products);
                var response = (await phClient.notifyExportAsync(new RsdIntegrationExport.exportServiceRequest()
                {
                    COUNTRYCODE = model.CountryCode,
                    PRODUCTLIST = productList.Select(p => new RsdIntegrationExport.product
                    {
                        BN = p.BN,
                        GTIN = p.GTIN,
                        SN = p.SN,
                        XD = p.XD,
                        XDSpecified = p.XD != default,
                    }).ToArray()
                })).ExportServiceResponse;

                return new RsdResultModel
                {
                    NotificationId = response.NOTIFICATIONID,
                    ProductList = response.PRODUCTLIST
                    .Select(p => new ResultCodeViewModel
                    {
                        BarCode = productList.FirstOrDefault(q => q.SN == p.SN).QrCode,
                        Code = p.RC,
                        Description = ERRORCODELIST.FirstOrDefault(r => r.Code == p.RC)?.Description
                    }).ToList()
                };

            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new Exception(ex.Message + ":" + ERRORCODELIST.FirstOrDefault(r => r.Code == ex.Message)?.Description);
            }
        }

        /// <summary>
        /// Cancels an export. On this client the proxy method is named notifyExportAsync, and its
        /// reply is read from ExportCancelServiceResponse.
        /// </summary>
        public static async System.Threading.Tasks.Task<RsdResultModel> ExportCancel(ExportCancelModel model)
        {
            try
            {
                using RsdIntegrationExportCancel.ExportCancelServiceClient phClient = new RsdIntegrationExportCancel.ExportCancelServiceClient();
                phClient.ClientCredentials.UserName.UserName = UserName;
                phClient.ClientCredentials.UserName.Password = Password;
                phClient.Open();
                var productList = getProducts(model.Products);
                var response = (await phClient.notifyExportAsync(new RsdIntegrationExportCancel.exportCancelServiceRequest()
                {
                    PRODUCTLIST = productList.Select(p => new RsdIntegrationExportCancel.product
                    {
                        BN = p.BN,
                        GTIN = p.GTIN,
                        SN = p.SN,
                        XD = p.XD,
                        XDSpecified = p.XD != default,
                    }).ToArray()
                })).ExportCancelServiceResponse;

                return new RsdResultModel
                {
                    NotificationId = response.NOTIFICATIONID,
                    ProductList = response.PRODUCTLIST
                    .Select(p => new ResultCodeViewModel
                    {
                        BarCode = productList.FirstOrDefault(q => q.SN == p.SN).QrCode,
                        Code = p.RC,
                        Description = ERRORCODELIST.FirstOrDefault(r => r.Code == p.RC)?.Description
                    }).ToList()
                };

            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new Exception(ex.Message + ":" + ERRORCODELIST.FirstOrDefault(r => r.Code == ex.Message)?.Description);
            }
        }

        /// <summary>
        /// Reports a dispatch of the products to TOGLN and maps the per-product result codes.
        /// </summary>
        public static async System.Threading.Tasks.Task<RsdResultModel> Dispatch(DispatchModel model)
        {
            try
            {
                using RsdIntegrationDispatch.DispatchServiceClient phClient = new RsdIntegrationDispatch.DispatchServiceClient();
                phClient.ClientCredentials.UserName.UserName = UserName;
                phClient.ClientCredentials.UserName.Password = Password;
                phClient.Open();
                var productList = getProducts(model.Products);
                var response = (await phClient.notifyDispatchAsync(new RsdIntegrationDispatch.dispatchServiceRequest()
                {
                    TOGLN = model.TOGLN,
                    PRODUCTLIST = productList.Select(p => new RsdIntegrationDispatch.product
                    {
                        BN = p.BN,
                        GTIN = p.GTIN,
                        SN = p.SN,
                        XD = p.XD,
                        XDSpecified = p.XD != default,
                    }).ToArray()
                })).DispatchServiceResponse;

                return new RsdResultModel
                {
                    NotificationId = response.NOTIFICATIONID,
                    ProductList = response.PRODUCTLIST
                    .Select(p => new ResultCodeViewModel
                    {
                        BarCode = productList.FirstOrDefault(q => q.SN == p.SN).QrCode,
                        Code = p.RC,
                        Description = ERRORCODELIST.FirstOrDefault(r => r.Code == p.RC)?.Description
                    }).ToList()
                };

            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new Exception(ex.Message + ":" + ERRORCODELIST.FirstOrDefault(r => r.Code == ex.Message)?.Description);
            }
        }

        /// <summary>
        /// Cancels a dispatch for the listed products; the request has no target field.
        /// </summary>
        public static async System.Threading.Tasks.Task<RsdResultModel> DispatchCancel(DispatchCancelModel model)
        {
            try
            {
                using RsdIntegrationDispatchCancel.DispatchCancelServiceClient phClient = new RsdIntegrationDispatchCancel.DispatchCancelServiceClient();
                phClient.ClientCredentials.UserName.UserName = UserName;
                phClient.ClientCredentials.UserName.Password = Password;
                phClient.Open();
                var productList = getProducts(model.Products);
                var response = (await phClient.notifyDispatchCancelAsync(new RsdIntegrationDispatchCancel.dispatchCancelServiceRequest()
                {
                    PRODUCTLIST = productList.Select(p => new RsdIntegrationDispatchCancel.product
                    {
                        BN = p.BN,
                        GTIN = p.GTIN,
                        SN = p.SN,
                        XD = p.XD,
                        XDSpecified = p.XD != default,
                    }).ToArray()
                })).DispatchCancelServiceResponse;

                return new RsdResultModel
                {
                    NotificationId = response.NOTIFICATIONID,
                    ProductList = response.PRODUCTLIST
                    .Select(p => new ResultCodeViewModel
                    {
                        BarCode = productList.FirstOrDefault(q => q.SN == p.SN).QrCode,
                        Code = p.RC,
                        Description = ERRORCODELIST.FirstOrDefault(r => r.Code == p.RC)?.Description
                    }).ToList()
                };

            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new Exception(ex.Message + ":" + ERRORCODELIST.FirstOrDefault(r => r.Code == ex.Message)?.Description);
            }
        }

        /// <summary>
        /// Reports import of one product. The model's single Product goes through getProducts, so
        /// its QR code is parsed the same way as in the list methods, and its serial is sent as a
        /// one-element SNREQUESTLIST.
        /// </summary>
        public static async System.Threading.Tasks.Task<ImportResultModel> Import(ImportModel model)
        {
            try
            {
                using RsdIntegrationImport.ImportServiceClient phClient = new RsdIntegrationImport.ImportServiceClient();
                phClient.ClientCredentials.UserName.UserName = UserName;
                phClient.ClientCredentials.UserName.Password = Password;
                phClient.Open();
                // getProducts returns one entry per input, so FirstOrDefault on this one-item
                // array returns that item.
                var product = getProducts(new List<ProductModel> { model.Product }).FirstOrDefault();

                // This request sets XD directly and sets no XDSpecified flag.
                var response = (await phClient.notifyImportAsync(new RsdIntegrationImport.importServiceRequest()
                {
                    MD = model.MD,
                    SNREQUESTLIST = new string[] { product.SN },
                    BN = product.BN,
                    GTIN = product.GTIN,
                    XD = product.XD
                })).ImportServiceResponse;

                // Only the first SNRESPONSELIST entry is read, matching the single serial that was
                // sent. Code is null when that list is empty.
                return new ImportResultModel
                {
                    NotificationId = response.NOTIFICATIONID,
                    Code = response.SNRESPONSELIST.FirstOrDefault()?.RC,
                    Description = ERRORCODELIST.FirstOrDefault(r => r.Code == response.SNRESPONSELIST.FirstOrDefault()?.RC)?.Description
                };

            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new Exception(ex.Message + ":" + ERRORCODELIST.FirstOrDefault(r => r.Code == ex.Message)?.Description);
            }
        }

        /// <summary>
        /// Cancels imports by product list, rather than through the single-product shape Import
        /// uses.
        /// </summary>
        public static async System.Threading.Tasks.Task<RsdResultModel> ImportCancel(ImportCancelModel model)
        {
            try
            {
                using RsdIntegrationImportCancel.ImportCancelServiceClient phClient = new RsdIntegrationImportCancel.ImportCancelServiceClient();
                phClient.ClientCredentials.UserName.UserName = UserName;
                phClient.ClientCredentials.UserName.Password = Password;
                phClient.Open();
                var productList = getProducts(model.Products);
                var response = (await phClient.notifyImportCancelAsync(new RsdIntegrationImportCancel.importCancelServiceRequest()
                {
                    PRODUCTLIST = productList.Select(p => new RsdIntegrationImportCancel.product
                    {
                        BN = p.BN,
                        GTIN = p.GTIN,
                        SN = p.SN,
                        XD = p.XD,
                        XDSpecified = p.XD != default,
                    }).ToArray()
                })).ImportCancelServiceResponse;

                return new RsdResultModel
                {
                    NotificationId = response.NOTIFICATIONID,
                    ProductList = response.PRODUCTLIST
                    .Select(p => new ResultCodeViewModel
                    {
                        BarCode = productList.FirstOrDefault(q => q.SN == p.SN).QrCode,
                        Code = p.RC,
                        Description = ERRORCODELIST.FirstOrDefault(r => r.Code == p.RC)?.Description
                    }).ToList()
                };

            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new Exception(ex.Message + ":" + ERRORCODELIST.FirstOrDefault(r => r.Code == ex.Message)?.Description);
            }
        }

        /// <summary>
        /// Follows the same single-product flow as Import, against the supply service. Returns the
        /// first serial's result code and description.
        /// </summary>
        public static async System.Threading.Tasks.Task<SupplyResultModel> Supply(SupplyModel model)
        {
            try
            {
                using RsdIntegrationSupply.SupplyServiceClient phClient = new RsdIntegrationSupply.SupplyServiceClient();
                phClient.ClientCredentials.UserName.UserName = UserName;
                phClient.ClientCredentials.UserName.Password = Password;
                phClient.Open();
                var product = getProducts(new List<ProductModel> { model.Product }).FirstOrDefault();

                var response = (await phClient.notifySupplyAsync(new RsdIntegrationSupply.supplyServiceRequest
                {
                    MD = model.MD,
                    SNREQUESTLIST = new string[] { product.SN },
                    BN = product.BN,
                    GTIN = product.GTIN,
                    XD = product.XD
                })).SupplyServiceResponse;

                return new SupplyResultModel
                {
                    NotificationId = response.NOTIFICATIONID,
                    Code = response.SNRESPONSELIST.FirstOrDefault()?.RC,
                    Description = ERRORCODELIST.FirstOrDefault(r => r.Code == response.SNRESPONSELIST.FirstOrDefault()?.RC)?.Description
                };

            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new Exception(ex.Message + ":" + ERRORCODELIST.FirstOrDefault(r => r.Code == ex.Message)?.Description);
            }
        }

        /// <summary>
        /// Cancels supply by product list and maps per-product result codes.
        /// </summary>
        public static async System.Threading.Tasks.Task<RsdResultModel> SupplyCancel(SupplyCancelModel model)
        {
            try
            {
                using RsdIntegrationSupplyCancel.SupplyCancelServiceClient phClient = new RsdIntegrationSupplyCancel.SupplyCancelServiceClient();
                phClient.ClientCredentials.UserName.UserName = UserName;
                phClient.ClientCredentials.UserName.Password = Password;
                phClient.Open();
                var productList = getProducts(model.Products);
                var response = (await phClient.notifySupplyCancelAsync(new RsdIntegrationSupplyCancel.supplyCancelServiceRequest()
                {
                    PRODUCTLIST = productList.Select(p => new RsdIntegrationSupplyCancel.product
                    {
                        BN = p.BN,
                        GTIN = p.GTIN,
                        SN = p.SN,
                        XD = p.XD,
                        XDSpecified = p.XD != default,
                    }).ToArray()
                })).SupplyCancelServiceResponse;

                return new RsdResultModel
                {
                    NotificationId = response.NOTIFICATIONID,
                    ProductList = response.PRODUCTLIST
                    .Select(p => new ResultCodeViewModel
                    {
                        BarCode = productList.FirstOrDefault(q => q.SN == p.SN).QrCode,
                        Code = p.RC,
                        Description = ERRORCODELIST.FirstOrDefault(r => r.Code == p.RC)?.Description
                    }).ToList()
                };

            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new Exception(ex.Message + ":" + ERRORCODELIST.FirstOrDefault(r => r.Code == ex.Message)?.Description);
            }
        }

        /// <summary>
        /// Reports consumption of the products and maps per-product result codes.
        /// </summary>
        public static async System.Threading.Tasks.Task<RsdResultModel> Consume(ConsumeModel model)
        {
            try
            {
                using RsdIntegrationConsume.ConsumeServiceClient phClient = new RsdIntegrationConsume.ConsumeServiceClient();
                phClient.ClientCredentials.UserName.UserName = UserName;
                phClient.ClientCredentials.UserName.Password = Password;
                phClient.Open();
                var productList = getProducts(model.Products);
                var response = (await phClient.notifyConsumeAsync(new RsdIntegrationConsume.consumeServiceRequest()
                {
                    PRODUCTLIST = productList.Select(p => new RsdIntegrationConsume.product
                    {
                        BN = p.BN,
                        GTIN = p.GTIN,
                        SN = p.SN,
                        XD = p.XD,
                        XDSpecified = p.XD != default,
                    }).ToArray()
                })).ConsumeServiceResponse;

                return new RsdResultModel
                {
                    NotificationId = response.NOTIFICATIONID,
                    ProductList = response.PRODUCTLIST
                    .Select(p => new ResultCodeViewModel
                    {
                        BarCode = productList.FirstOrDefault(q => q.SN == p.SN).QrCode,
                        Code = p.RC,
                        Description = ERRORCODELIST.FirstOrDefault(r => r.Code == p.RC)?.Description
                    }).ToList()
                };

            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new Exception(ex.Message + ":" + ERRORCODELIST.FirstOrDefault(r => r.Code == ex.Message)?.Description);
            }
        }

        /// <summary>
        /// Cancels consumption for the listed products.
        /// </summary>
        public static async System.Threading.Tasks.Task<RsdResultModel> ConsumeCancel(ConsumeCancelModel model)
        {
            try
            {
                using RsdIntegrationConsumeCancel.ConsumeCancelServiceClient phClient = new RsdIntegrationConsumeCancel.ConsumeCancelServiceClient();
                phClient.ClientCredentials.UserName.UserName = UserName;
                phClient.ClientCredentials.UserName.Password = Password;
                phClient.Open();
                var productList = getProducts(model.Products);
                var response = (await phClient.notifyConsumeCancelAsync(new RsdIntegrationConsumeCancel.consumeCancelServiceRequest()
                {
                    PRODUCTLIST = productList.Select(p => new RsdIntegrationConsumeCancel.product
                    {
                        BN = p.BN,
                        GTIN = p.GTIN,
                        SN = p.SN,
                        XD = p.XD,
                        XDSpecified = p.XD != default,
                    }).ToArray()
                })).ConsumeCancelServiceResponse;

                return new RsdResultModel
                {
                    NotificationId = response.NOTIFICATIONID,
                    ProductList = response.PRODUCTLIST
                    .Select(p => new ResultCodeViewModel
                    {
                        BarCode = productList.FirstOrDefault(q => q.SN == p.SN).QrCode,
                        Code = p.RC,
                        Description = ERRORCODELIST.FirstOrDefault(r => r.Code == p.RC)?.Description
                    }).ToList()
                };

            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new Exception(ex.Message + ":" + ERRORCODELIST.FirstOrDefault(r => r.Code == ex.Message)?.Description);
            }
        }

        /// <summary>
        /// Builds fixed code tables for deactivation reasons, drug statuses and stakeholder types
        /// without calling any service. A new object is created on every call, so changes made by
        /// one caller do not affect another's copy.
        /// </summary>
        public static ListOfValues ListOfValues()
        {
            // Codes are stored as strings, not numbers, and the stakeholder codes skip 3.
            return new ListOfValues()
            {
                DeactivationReason = new List<Item>()
                {
                    new Item("10","Extirpate Because Of Recall"),
                    new Item("20","Extirpate Because Of Expiry Date"),
                    new Item("30","Damaged Product"),
                    new Item("40","Quality Defect"),
                    new Item("50","Inappropriate Storage"),
                    new Item("60","Returned From Customer"),
                    new Item("70","Other"),
                },
                DrugStatus = new List<Item>()
                {
                    new Item("-1","All"),
                    new Item("0","Passive"),
                    new Item("1","Active")
                },
                StackeholderType = new List<Item>()
                {
                    new Item("1","Supplier"),
                    new Item("2","Warehouse"),
                    new Item("4","Pharmacy"),
                    new Item("5","Consumption Center"),
                    new Item("6","Reimbursement Agency")
                }
            };
        }

        /// <summary>
        /// Converts input products into the service's Product shape. When QrCode holds text, the
        /// GTIN, expiry, batch and serial come from the parsed QR; otherwise they come from the
        /// item's own fields. Output order and count match the input.
        /// </summary>
        private static Product[] getProducts(List<ProductModel> items)
        {
            List<Product> products = new List<Product>();
            // An empty list yields an empty array, which is then sent as an empty PRODUCTLIST; a
            // null list makes the foreach throw.
            foreach (var item in items)
            {
                // An empty string counts as no QR code, the same as null.
                var isHasQr = !string.IsNullOrEmpty(item.QrCode);
                var product = new Product();
                // The empty dictionary is never read, because every lookup below is guarded by
                // isHasQr.
                var codeSpecs = isHasQr ? QrReader.GetCodeSpec(item.QrCode) : new Dictionary<string, string>();
                // Keys "01", "17", "10" and "21" are GS1 application identifiers for GTIN, expiry
                // date, batch/lot and serial. Each must be present in the parsed result, since the
                // dictionary indexer does not return a default.
                product.GTIN = isHasQr ? codeSpecs["01"] : item.GTIN;
                // The expiry text from the QR is converted by QrReader.FormatXD, while manual
                // entries use item.XD as given.
                product.XD = isHasQr ? QrReader.FormatXD(codeSpecs["17"]) : item.XD;
                product.BN = isHasQr ? codeSpecs["10"] : item.BN;
                product.SN = isHasQr ? codeSpecs["21"] : item.SN;
                // The raw QR text is kept so the notify methods can return it as BarCode after
                // matching by SN. Worked example: an item with no QR and SN "S1" yields a Product
                // with the item's four fields and QrCode null, so its result row has BarCode null.
                product.QrCode = item.QrCode;
                products.Add(product);
            }
            return products.ToArray();
        }

        /// <summary>
        /// Read when each client is created, so a change affects only later requests. Both values
        /// are shared by every caller of this class.
        /// </summary>
        private static string UserName { set; get; }
        private static string Password { set; get; }

        /// <summary>
        /// Must be awaited before the other service methods. It stores the credentials and then
        /// loads ERRORCODELIST, which GetErrorCodeList does only when UserName is non-null.
        /// </summary>
        public static async System.Threading.Tasks.Task SetCurrentCredentials(CredentialsModel credentialsModel)
        {
            UserName = credentialsModel.UserName;
            Password = credentialsModel.Password;
            // The assignments come first because GetErrorCodeList checks UserName and sends both
            // properties on its own client.
            await GetErrorCodeList();
        }
    }
}
