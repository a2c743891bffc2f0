// Stand-in for the Bing Maps REST Services data contracts (BingMapsRESTService.Common.JSON), the
// classes that frmFreqInfo.ReverseGeocode reads a Locations reply into with
// DataContractJsonSerializer. Only the members it reads. A Location in the reply is marked with
// "__type":"Location:http://schemas.microsoft.com/search/local/ws/rest/v1", hence that namespace.
using System.Runtime.Serialization;

namespace BingMapsRESTService.Common.JSON
{
    [DataContract]
    public class Response
    {
        [DataMember(Name = "resourceSets")]
        public ResourceSet[] ResourceSets { get; set; }
    }

    [DataContract]
    public class ResourceSet
    {
        [DataMember(Name = "resources")]
        public Resource[] Resources { get; set; }
    }

    [DataContract(Namespace = "http://schemas.microsoft.com/search/local/ws/rest/v1")]
    [KnownType(typeof(Location))]
    public class Resource
    {
    }

    [DataContract(Namespace = "http://schemas.microsoft.com/search/local/ws/rest/v1")]
    public class Location : Resource
    {
        [DataMember(Name = "address")]
        public Address Address { get; set; }
    }

    [DataContract(Namespace = "http://schemas.microsoft.com/search/local/ws/rest/v1")]
    public class Address
    {
        [DataMember(Name = "addressLine")]
        public string AddressLine { get; set; }

        [DataMember(Name = "locality")]
        public string Locality { get; set; }

        [DataMember(Name = "adminDistrict")]
        public string AdminDistrict { get; set; }

        [DataMember(Name = "postalCode")]
        public string PostalCode { get; set; }
    }
}
