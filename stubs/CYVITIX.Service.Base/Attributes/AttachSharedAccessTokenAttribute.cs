// Stand-in for the maker's base library: marks a property whose URL gets a shared access token.
namespace CYVITIX.Service.Base.Attributes;

[AttributeUsage(AttributeTargets.Property)]
public sealed class AttachSharedAccessTokenAttribute : Attribute
{
}
