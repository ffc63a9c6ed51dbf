// Stand-in for the outside library whose start-up program.cs calls: it has nothing to set up here.
namespace KUtil
{
	public static class LanvaRia
	{
		public static void Startup()
		{
		}
	}
}

namespace ePhotoPrinter
{
}
