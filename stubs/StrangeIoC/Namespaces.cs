// Stand-in for StrangeIoC: the game only names its namespaces in `using` lines. A namespace exists
// across assemblies only if it holds a type, so each holds an internal marker.
namespace strange.extensions.context.api
{
	internal static class Marker
	{
	}
}

namespace strange.extensions.injector.api
{
	internal static class Marker
	{
	}
}

namespace strange.extensions.mediation.api
{
	internal static class Marker
	{
	}
}
