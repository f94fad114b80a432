// Stand-in for the ServiceRegister package: the attribute that marks a class for registration.
namespace ServiceRegister;

/// <summary>
/// Marks a class that ServiceCollectionExtensions.AddModule registers as a singleton: under its
/// interfaces, or under its own type when implementationAsSelf is true.
/// </summary>
[AttributeUsage(AttributeTargets.Class, Inherited = false)]
public sealed class SingletonServiceAttribute(bool implementationAsSelf) : Attribute
{
    public bool ImplementationAsSelf { get; } = implementationAsSelf;
}
