/*
 * Holds the state of one press for InputDispatcher: the detector and instance hit at press time,
 * the receivers to notify, and the last contact, which the dispatcher overwrites each held frame
 * to detect movement.
 */
using System.Collections.Generic;
using Dalvitro.Unity.Behaviours.InputDetectors;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.Behaviours
{
	public class InputTracker
	{
		private readonly IInputReceiver[] receivers;

		public InputTracker(IInputDetector detector, IInstance instance, Vector3 lastContact, IInputReceiver[] interestedReceivers)
		{
			Detector = detector;
			Instance = instance;
			LastContact = lastContact;
			receivers = interestedReceivers;
		}

		public IInputDetector Detector
		{
			get; private set;
		}

		public IInstance Instance
		{
			get; private set;
		}

		public Vector3 LastContact
		{
			get; set;
		}

		public IEnumerable<IInputReceiver> Receivers
		{
			get { return receivers; }
		}
	}
}
