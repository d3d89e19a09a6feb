/*
 * Looks up a service instance by its type parameter.
 */
namespace Dalvitro.Unity.Services
{
	public interface IResolver
	{
		T Get<T>();
	}
}
