// Stand-in for the maker's base library: the error a gRPC response carries.
using System.Runtime.Serialization;

namespace CYVITIX.Service.Base.Models;

/// <summary>
/// An HTTP-style status code (404 for not found) and a message.
/// </summary>
[DataContract]
public class GrpcError
{
    public GrpcError() { }

    public GrpcError(int statusCode, string message)
    {
        StatusCode = statusCode;
        Message = message;
    }

    [DataMember(Order = 1)]
    public int StatusCode { get; set; }

    [DataMember(Order = 2)]
    public string Message { get; set; } = string.Empty;
}
