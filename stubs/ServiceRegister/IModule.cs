// Stand-in for the ServiceRegister package: the marker of an assembly whose services a host registers.
namespace ServiceRegister;

public interface IModule
{
}
