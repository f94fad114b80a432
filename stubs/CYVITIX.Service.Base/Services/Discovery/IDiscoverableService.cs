// Stand-in for the maker's base library: hands out a client for a discovered service.
namespace CYVITIX.Service.Base.Services.Discovery;

public interface IDiscoverableService<T> where T : class
{
    /// <summary>
    /// Answers null when no instance of the service is found.
    /// </summary>
    Task<T> GetServiceAsync(CancellationToken cancellationToken = default);
}
