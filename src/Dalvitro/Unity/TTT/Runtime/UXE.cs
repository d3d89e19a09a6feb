/*
 * Bundles four values that are fixed at construction, since every setter is private. TXE passes EB
 * to its view and FB to its handler's WP call.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using DTO;
	using Dalvitro.Unity.TTT.Multiplayer;

	/// <summary>
	/// PlayerNameParent作成情報
	/// </summary>
	public sealed class UXE
	{
		private WYE viewData;
		private XCD connection;
		private YLB sender;
		private string eventName;

		public WYE EB
		{
			get
			{
				return this.viewData;
			}
			private set
			{
				this.viewData = value;
			}
		}

		public XCD FB
		{
			get
			{
				return this.connection;
			}
			private set
			{
				this.connection = value;
			}
		}

		public YLB GB
		{
			get
			{
				return this.sender;
			}
			private set
			{
				this.sender = value;
			}
		}

		/// <summary>
		/// 状態切り替えイベント名
		/// </summary>
		public string HB
		{
			get
			{
				return this.eventName;
			}
			private set
			{
				this.eventName = value;
			}
		}

		/// <summary>
		/// Stores each argument as given, with no null checks, so a null passed here only surfaces
		/// when a reader such as TXE uses it.
		/// </summary>
		public UXE(WYE viewData, XCD connection, YLB sender, string eventName)
		{
			this.EB = viewData;
			this.FB = connection;
			this.GB = sender;
			this.HB = eventName;
		}
	}
}
