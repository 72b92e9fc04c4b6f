/*
 * Request and result shapes for the dispatch operations: accepting a dispatch notification,
 * reading its details and checking product status.
 */
using System;
using System.Collections.Generic;

namespace PharmacyIntegrationTrack.WebServices.Models
{
    public class AcceptDispatchModel
    {
        public string DispatchNotificationId { get; set; }
    }

    public class AcceptDispatchResultModel
    {
        public string NotificationId { get; set; }
        public List<Product> ProductList { get; set; }
    }

    public class DispatchDetailModel
    {
        public string DispatchNotificationId { get; set; }
    }

    public class DispatchDetailResultModel
    {
        public string ToGLN { get; set; }
        public string FromGLN { get; set; }
        /// <summary>
        /// DateTime is not nullable, so an unset date reads as DateTime.MinValue.
        /// </summary>
        public DateTime NotificationDate { get; set; }
        public string DispatchNotificationId { get; set; }
        public List<Product> ProductList { get; set; }
    }

    public class CheckStatusModel
    {
        public List<ProductModel> Products { get; set; }
    }

    public class CheckStatusResultModel
    {
        public string NotificationId { get; set; }
        public List<CheckStatusProduct> ProductList { get; set; }
    }

    public class CheckStatusProduct
    {
        public string GTIN { get; set; }
        public DateTime XD { get; set; }
        /// <summary>
        /// XDSpecified travels with XD, as it does on the service's product type, and tells whether
        /// XD carries a value, since a DateTime always holds one.
        /// </summary>
        public bool XDSpecified { get; set; }
        public string BN { get; set; }
        public string SN { get; set; }
        public string GLN1 { get; set; }
        public string GLN2 { get; set; }
    }
}
