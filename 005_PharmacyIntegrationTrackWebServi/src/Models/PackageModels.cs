/*
 * Shapes for moving package files between parties. Upload returns a transfer id and an MD5
 * checksum, download takes that id and returns the file with its checksum, and a query lists the
 * transfers in a date range.
 */
using System;
using System.Collections.Generic;

namespace PharmacyIntegrationTrack.WebServices.Models
{
    public class PackageUploadModel
    {
        /// <summary>The package file as Base64 text.</summary>
        public string File { get; set; }
        public string TOGLN { get; set; }
    }

    public class PackageUploadResultModel
    {
        public string MD5CHECKSUM { get; set; }
        /// <summary>
        /// The id is a long, and it is the same value that PackageDownloadModel and
        /// PackageTranferDetail carry.
        /// </summary>
        public long TransferId { get; set; }
    }

    public class PackageDownloadModel
    {
        public long TransferId { get; set; }
    }

    public class PackageDownloadResultModel
    {
        public string MD5CHECKSUM { get; set; }
        /// <summary>The package file as Base64 text.</summary>
        public string File { get; set; }
    }

    public class PackageQueryModel
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string FromGLN { get; set; }
        public string ToGLN { get; set; }
        /// <summary>
        /// StartDate and EndDate are plain DateTime values, so an unset one reads as
        /// DateTime.MinValue.
        /// </summary>
        public bool GetAll { get; set; }
    }

    public class PackageQueryResultModel
    {
        public List<PackageTranferDetail> TranferDetailsList { get; set; }
    }

    public class PackageTranferDetail
    {
        public long TransferId { get; set; }
        public string FROMGLN { get; set; }
        public string TOGLN { get; set; }
        public string MD5CHECKSUM { get; set; }
        public DateTime SendDate { get; set; }
        public DateTime FirstTransferDate { get; set; }
        public DateTime LastTransferDate { get; set; }
    }
}
