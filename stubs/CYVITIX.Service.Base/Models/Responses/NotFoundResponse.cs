// Stand-in for the maker's base library: the body of a 404 answer.
namespace CYVITIX.Service.Base.Models.Responses;

public class NotFoundResponse(string message)
{
    public string Message { get; } = message;
}
