/*
 * Routes pointer input to registered receivers through a lazily created singleton that hooks
 * Context.Eventing.Update in its constructor. Each update reads the shared IInput and takes
 * exactly one branch. A press hit-tests the enabled detectors and records an InputTracker. A held
 * pointer reports inside/outside state and movement to the tracked receivers. A release reports an
 * inside or outside end and clears the tracker. Dispose unhooks the update, empties every
 * collection and clears the static field, so the next Instance access builds a fresh dispatcher.
 */
using Dalvitro.Unity.Behaviours.InputDetectors;
using Dalvitro.Unity.Behaviours.Inputs;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System;

namespace Dalvitro.Unity.Behaviours
{
	public class InputDispatcher : IInputDispatcher, IDisposable
	{
		private static IInputDispatcher instance;

		public static IInputDispatcher Instance
		{
			// Created on first access; the constructor subscribes to updates, so merely reading
			// Instance starts input processing.
			get { return instance ?? (instance = new InputDispatcher()); }
		}

		private readonly IList<IInputDetector> detectors;
		private readonly Hashtable detectorLookup;
		private readonly IList<IInputReceiver> receivers;

		private readonly IInput input;

		private InputTracker tracker;

		private InputDispatcher()
		{
			input = InputFactory.Create();
			detectors = new List<IInputDetector>();
			detectorLookup = new Hashtable();
			receivers = new List<IInputReceiver>();

			Context.Eventing.Update += OnUpdate;
		}

		public void AddDetector(string name, IInputDetector detector)
		{
			// Hashtable.Add throws on a duplicate name before the list is touched, so a duplicate
			// leaves both collections unchanged.
			detectorLookup.Add(name, detector);
			detectors.Add(detector);
		}
		public void AddReceiver(IInputReceiver receiver)
		{
			receivers.Add(receiver);
		}
		public void DisableDetector(string name)
		{
			var detectorToDisable = GetDetector(name);

			if (detectorToDisable != null)
				detectorToDisable.Disable();
		}
		public void EnableDetector(string name)
		{
			var detectorToEnable = GetDetector(name);

			if (detectorToEnable != null)
				detectorToEnable.Enable();
		}
		public void RemoveDetector(string name)
		{
			var detectorToRemove = GetDetector(name);

			if (detectorToRemove != null)
				detectors.Remove(detectorToRemove);

			// Runs even when the lookup failed; removing an absent key from a Hashtable does
			// nothing.
			detectorLookup.Remove(name);
		}
		public void Dispose()
		{
			instance = null;

			Context.Eventing.Update -= OnUpdate;
			detectors.Clear();
			detectorLookup.Clear();
			receivers.Clear();
			tracker = null;
		}
		public void RemoveReceiver(IInputReceiver receiver)
		{
			receivers.Remove(receiver);
		}

		private IInputDetector GetDetector(string name)
		{
			if (detectorLookup.ContainsKey(name))
				return (IInputDetector)detectorLookup[name];

			M.LogWarning("Could not find an IInputDetector with name: " + name);
			return null;
		}

		private void OnInputDetected(Vector3 inputVector)
		{
			if (receivers.Count == 0)
				return;

			// Cleared first so that a press hitting nothing leaves no tracker, and the following
			// sustain and release frames are ignored.
			tracker = null;

			// Detectors are tried in the order they were added. The loop stops at the first one
			// that returns a non-null instance, even with no interested receivers. A detector that
			// reports receivers but a null instance lets later detectors run and possibly replace
			// the tracker.
			foreach (var detector in detectors.Where(d => d.Enabled))
			{
				IInputReceiver[] interestedReceivers;
				Vector3 localTouchPosition;
				IInstance instance = detector.TestForHitAt(inputVector, receivers, out interestedReceivers, out localTouchPosition);

				if (interestedReceivers.Length > 0)
				{
					tracker = new InputTracker(detector, instance, inputVector, interestedReceivers);

					foreach (var receiver in interestedReceivers)
					{
						receiver.InputStarted(localTouchPosition);
					}
				}

				if (instance != null)
					return;
			}
		}

		private void OnInputReleased(Vector3 inputVector)
		{
			if (tracker == null)
				return;

			// With the tracked detector disabled, the release is ignored and the tracker stays
			// set.
			if (!tracker.Detector.Enabled)
				return;

			Vector3 localTouchPosition;
			if (tracker.Detector.TestIfHitting(inputVector, tracker.Instance, out localTouchPosition))
			{
				foreach (var receiver in tracker.Receivers)
				{
					receiver.InputEndedInside(localTouchPosition);
				}
			}
			else
			{
				foreach (var receiver in tracker.Receivers)
				{
					receiver.InputEndedOutside(localTouchPosition);
				}
			}

			tracker = null;
		}

		private void OnInputSustained(Vector3 inputVector)
		{
			if (tracker == null)
				return;

			if (!tracker.Detector.Enabled)
				return;

			// Uses Unity's approximate Vector3 equality. The Moved callbacks fire only when the
			// position changed since the last frame, while InputInside/InputOutside fire on every
			// held frame.
			var sameLastContact = tracker.LastContact == inputVector;
			tracker.LastContact = inputVector;

			Vector3 localTouchPosition;
			var inside = tracker.Detector.TestIfHitting(inputVector, tracker.Instance, out localTouchPosition);

			if (inside)
			{
				foreach (var receiver in tracker.Receivers)
				{
					receiver.InputInside(localTouchPosition);

					if (!sameLastContact)
						receiver.InputMovedInside(localTouchPosition);
				}
			}
			else
			{
				foreach (var receiver in tracker.Receivers)
				{
					receiver.InputOutside(localTouchPosition);

					if (!sameLastContact)
						receiver.InputMovedOutside(localTouchPosition);
				}
			}
		}

		private void OnUpdate()
		{
			if (!Context.Input.Enabled)
				return;

			// Detected is checked before Sustained and Released, so a frame reporting several
			// states is handled only as a press.
			if (input.Detected)
			{
				OnInputDetected(input.Vector);
				return;
			}

			if (input.Sustained)
			{
				OnInputSustained(input.Vector);
				return;
			}

			if (input.Released)
			{
				OnInputReleased(input.Vector);
				return;
			}
		}
	}
}
