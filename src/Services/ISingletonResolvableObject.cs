namespace Common.Define.Services;

/// <summary>
/// Marks a service that the resolver creates once and hands out as a singleton.
/// </summary>
public interface ISingletonResolvableObject
{
}
