using UnityEngine;

namespace A
{
	/// <summary>
	/// Layout targets the popup factory moves the player and opponent views to. Only subclasses can
	/// set them.
	/// </summary>
	public class ROE
	{
		private Vector3 opponentPosition;

		private float opponentScale;

		private Vector3 playerPosition;

		public Vector3 DB
		{
			get { return opponentPosition; }
			protected set { opponentPosition = value; }
		}

		public float EB
		{
			get { return opponentScale; }
			protected set { opponentScale = value; }
		}

		public Vector3 FB
		{
			get { return playerPosition; }
			protected set { playerPosition = value; }
		}
	}
}
