/*
 * Request and result shapes for the product notifications: sale, acceptance, return, transfer,
 * deactivation, dispatch, export, import, supply and consumption, most with a matching cancel
 * request. Nearly every request carries its products as a list of ProductModel. Where the
 * operation moves goods to another party, it also gives a receiver GLN.
 */
using System;
using System.Collections.Generic;

namespace PharmacyIntegrationTrack.WebServices.Models
{
    /// <summary>
    /// Its fields match those of pharmacySaleServiceRequest one for one, with Products in place of
    /// PRODUCTLIST. On that type PRESCRIPTIONDATE is serialized as a date only, so any time part is
    /// not sent.
    /// </summary>
    public class PharmacySaleModel
    {
        public string DOCTORID { get; set; }
        public string PATIENTNATIONALID { get; set; }
        public DateTime PRESCRIPTIONDATE { get; set; }
        public string PRESCRIPTIONID { get; set; }
        public string TOGLN { get; set; }
        public List<ProductModel> Products { get; set; }
    }

    /// <summary>
    /// Cancel requests carry only the products, except the sale cancel, which also names the
    /// prescription and the receiver.
    /// </summary>
    public class PharmacyCancelSaleModel
    {
        public string PRESCRIPTIONID { get; set; }
        public string TOGLN { get; set; }
        public List<ProductModel> Products { get; set; }
    }

    public class AcceptModel
    {
        public List<ProductModel> Products { get; set; }
    }

    public class ReturnModel
    {
        public string TOGLN { get; set; }
        public List<ProductModel> Products { get; set; }
    }

    public class TransferModel
    {
        public string TOGLN { get; set; }
        public List<ProductModel> Products { get; set; }
    }

    public class TransferCancelModel
    {
        public List<ProductModel> Products { get; set; }
    }

    public class DeactivationModel
    {
        /// <summary>One of the codes of ListOfValues.DeactivationReason.</summary>
        public string DeactivationReason { get; set; }
        public string Explanation { get; set; }
        public List<ProductModel> Products { get; set; }
    }

    public class DeactivationCancelModel
    {
        public List<ProductModel> Products { get; set; }
    }

    public class DispatchModel
    {
        public string TOGLN { get; set; }
        public List<ProductModel> Products { get; set; }
    }

    public class DispatchCancelModel
    {
        public List<ProductModel> Products { get; set; }
    }

    public class ExportModel
    {
        public string CountryCode { get; set; }
        public List<ProductModel> Products { get; set; }
    }

    public class ExportCancelModel
    {
        public List<ProductModel> Products { get; set; }
    }

    /// <summary>
    /// Import and supply take a single product with an MD date instead of a list. Their results
    /// return a code and description beside the notification id.
    /// </summary>
    public class ImportModel
    {
        public DateTime MD { get; set; }
        public ProductModel Product { get; set; }
    }

    public class ImportResultModel
    {
        public string NotificationId { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }

    public class ImportCancelModel
    {
        public List<ProductModel> Products { get; set; }
    }

    public class SupplyModel
    {
        public DateTime MD { get; set; }
        public ProductModel Product { get; set; }
    }

    public class SupplyResultModel
    {
        public string NotificationId { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }

    public class SupplyCancelModel
    {
        public List<ProductModel> Products { get; set; }
    }

    public class ConsumeModel
    {
        public List<ProductModel> Products { get; set; }
    }

    public class ConsumeCancelModel
    {
        public List<ProductModel> Products { get; set; }
    }
}
