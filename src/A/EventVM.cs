using UnityEngine;

namespace A
{
	/// <summary>
	/// Targets the event view moves the camera and the watch-me object to at the table, and the
	/// camera's field of view. Only subclasses can set them.
	/// </summary>
	public class EventVM
	{
		private Vector3 cameraAtTablePosition;

		private float fieldOfView;

		private Vector3 watchMeAtTablePosition;

		public Vector3 CameraAtTablePosition
		{
			get { return cameraAtTablePosition; }
			protected set { cameraAtTablePosition = value; }
		}

		public float FieldOfView
		{
			get { return fieldOfView; }
			protected set { fieldOfView = value; }
		}

		public Vector3 WatchMeAtTablePosition
		{
			get { return watchMeAtTablePosition; }
			protected set { watchMeAtTablePosition = value; }
		}
	}
}
