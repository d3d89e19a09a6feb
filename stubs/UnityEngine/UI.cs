// Stand-in for the Unity engine: the UI, EventSystems and Advertisements namespaces that the code imports; no ad is ever ready.
using System;

namespace UnityEngine.EventSystems
{
	public class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.UI
{
	public class Selectable : EventSystems.UIBehaviour { }
}

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public class MetaData
	{
		public MetaData(string category) { }

		public void Set(string key, object value) { }
	}

	public static class Advertisement
	{
		public static void Initialize(string gameId) { }

		public static bool IsReady(string placementId) { return false; }

		public static void Show(string placementId, ShowOptions showOptions) { showOptions?.resultCallback?.Invoke(ShowResult.Failed); }

		public static void SetMetaData(MetaData metaData) { }
	}
}
