/*
 * Request contract that ties a session, named by FiveNineSessionId, to a customer account, a
 * contact and a name. All four members are strings that start empty, not null, on a new instance.
 */
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class AssignAccountRequest
{
    [DataMember(Order = 1)]
    public string FiveNineSessionId { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public string CustomerAccountId { get; set; } = string.Empty;

    [DataMember(Order = 3)]
    public string CustomerContactId { get; set; } = string.Empty;

    [DataMember(Order = 4)]
    public string CustomerName { get; set; } = string.Empty;
}
