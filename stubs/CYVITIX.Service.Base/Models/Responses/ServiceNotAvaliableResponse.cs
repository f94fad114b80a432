// Stand-in for the maker's base library: the body of a 503 answer.
namespace CYVITIX.Service.Base.Models.Responses;

public class ServiceNotAvaliableResponse(string serviceName)
{
    public string Message { get; } = $"Service {serviceName} is not available.";
}
