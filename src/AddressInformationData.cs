/*
 * Postal address data contract in which every part is an optional string, so any subset of street,
 * city, county, postal code and country may be filled.
 */
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class AddressInformationData
{
    [DataMember(Order = 1)]
    public string? Street { get; set; }

    [DataMember(Order = 2)]
    public string? City { get; set; }

    [DataMember(Order = 3)]
    public string? County { get; set; }

    [DataMember(Order = 4)]
    public string? PostalCode { get; set; }

    [DataMember(Order = 5)]
    public string? Country { get; set; }
}
