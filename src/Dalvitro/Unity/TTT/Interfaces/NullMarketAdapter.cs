/*
 * Market adapter whose Name and StoreName both return the same fixed string set in the
 * constructor. OpenStore only logs a warning through M.
 */
namespace Dalvitro.Unity.TTT.Interfaces
{
	public class NullMarketAdapter : IMarketAdapter
	{
		public NullMarketAdapter()
		{
			Name = "Lanrimex";
			StoreName = "Lanrimex";
		}

		public void OpenStore()
		{
			M.LogWarning("NullMarketAdapter.OpenStore");
		}

		public string Name { get; private set; }

		public string StoreName { get; private set; }
	}
}
