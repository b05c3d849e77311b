namespace Common.Define.Services.Resolver;

/// <summary>
/// Names the service that the marked one depends on, for the resolver that reads it.
/// </summary>
public class ResolverDependencyAttribute(Type dependencyType) : Attribute
{
	public Type DependencyType { get; } = dependencyType;
}
