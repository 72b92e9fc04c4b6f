/*
 * Shapes for the lookup lists: countries, regions with their cities, stakeholders, and the code
 * lists that the other requests draw their codes from.
 */
using System.Collections.Generic;

namespace PharmacyIntegrationTrack.WebServices.Models
{
    public class DrugListModel
    {
        /// <summary>One of the codes of ListOfValues.DrugStatus.</summary>
        public string DRUGSTATUS { get; set; }
    }

    public class Country
    {
        public string CountryCode { get; set; }
        public string CountryName { get; set; }
    }

    public class CityListResultModel
    {
        /// <summary>
        /// Cities come grouped under their region, so a caller walks RegionList and then each
        /// CityList.
        /// </summary>
        public List<Region> RegionList { get; set; }
    }

    public class Region
    {
        public string RegionId { get; set; }
        public string RegionName { get; set; }
        public List<City> CityList { get; set; }
    }

    public class City
    {
        public string CityId { get; set; }
        public string CityName { get; set; }
    }

    public class StackeholderListModel
    {
        public string CityId { get; set; }
        /// <summary>One of the codes of ListOfValues.StackeholderType.</summary>
        public string StackeholderType { get; set; }
        public bool GetAll { get; set; }
    }

    /// <summary>
    /// Each result gives its city as a name, while the request filters by CityId.
    /// </summary>
    public class StackeholderListResult
    {
        public string GLN { get; set; }
        public string StackeholderName { get; set; }
        public string CityName { get; set; }
        public string Address { get; set; }
        public bool IsActive { get; set; }
    }

    /// <summary>
    /// The code lists offered to users; each entry is a code the service takes and its text.
    /// </summary>
    public class ListOfValues
    {
        public List<Item> DeactivationReason { get; set; }
        public List<Item> DrugStatus { get; set; }
        public List<Item> StackeholderType { get; set; }
    }

    public class Item
    {
        /// <summary>
        /// Item has no parameterless constructor, so both code and name must be given whenever one
        /// is built, and serializers that need such a constructor cannot create it.
        /// </summary>
        public Item(string code, string name)
        {
            Code = code;
            Name = name;
        }

        public string Code { get; set; }
        public string Name { get; set; }
    }
}
