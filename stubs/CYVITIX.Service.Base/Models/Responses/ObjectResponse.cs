// Stand-in for the maker's base library: the body of a 200 answer.
namespace CYVITIX.Service.Base.Models.Responses;

/// <summary>
/// A response tagged with the name of the action that produced it.
/// </summary>
public class ObjectResponse<T>(T response, string actionName)
{
    public T Response { get; } = response;

    public string ActionName { get; } = actionName;
}
