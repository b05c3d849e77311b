namespace Common.Define.Services.Resolver;

/// <summary>
/// The application's context, a dependency that the resolver hands to the services marked with it.
/// </summary>
public interface IApplicationContext
{
}
