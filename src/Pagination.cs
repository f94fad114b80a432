/*
 * Paging metadata returned with list responses; all three values are nullable and start as null.
 */
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class Pagination
{
    [DataMember(Order = 1)]
    public int? Count { get; set; }
    
    [DataMember(Order = 2)]
    public int? Offset { get; set; }
    
    [DataMember(Order = 3)]
    public int? Limit { get; set; }
}
