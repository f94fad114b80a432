// Stand-in for the maker's base library: the base of the gRPC responses.
using CYVITIX.Service.Base.Models;

namespace CYVITIX.Service.Base.Models.Responses;

public abstract class GrpcResponse
{
    public virtual GrpcError? Error { get; set; }
}
