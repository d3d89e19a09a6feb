// Stand-in for the Firebase SDK's app: its dependencies are always available and its options are empty.
using System.Threading.Tasks;

namespace Firebase
{
	public enum DependencyStatus { Available }

	public sealed class AppOptions
	{
		public string ApiKey { get; set; }
		public string AppId { get; set; }
		public string DatabaseUrl { get; set; }
		public string MessageSenderId { get; set; }
		public string ProjectId { get; set; }
		public string StorageBucket { get; set; }
	}

	public sealed class FirebaseApp
	{
		public static FirebaseApp DefaultInstance { get; } = new FirebaseApp();

		public AppOptions Options { get; } = new AppOptions();

		public static Task<DependencyStatus> CheckAndFixDependenciesAsync() { return Task.FromResult(DependencyStatus.Available); }
	}
}
