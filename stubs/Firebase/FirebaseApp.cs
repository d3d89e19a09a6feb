// Stand-in for the Firebase SDK's app: its dependencies are available unless a test's own call sets CheckResult, and its options are empty.
using System.Threading.Tasks;

namespace Firebase
{
	public enum DependencyStatus { Available, UnavailableOther }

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

		public static DependencyStatus CheckResult { get; set; } = DependencyStatus.Available;

		public static Task<DependencyStatus> CheckAndFixDependenciesAsync() { return Task.FromResult(CheckResult); }
	}
}
