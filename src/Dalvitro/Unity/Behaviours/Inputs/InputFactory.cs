/*
 * Chooses the input source for the running platform: touch on Android and iPhone, mouse in the
 * macOS and Windows players and editors. Any other platform throws InvalidOperationException,
 * which also makes listener construction fail.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.Behaviours.Inputs
{
	public static class InputFactory
	{
		public static IInput Create()
		{
			switch (Application.platform)
			{
				case RuntimePlatform.Android:
				case RuntimePlatform.IPhonePlayer:
					return new TouchInput();

				case RuntimePlatform.OSXEditor:
				case RuntimePlatform.OSXPlayer:
				case RuntimePlatform.WindowsPlayer:
				case RuntimePlatform.WindowsEditor:
					return new MouseInput();
			}

			throw new InvalidOperationException("Unsupported platform: " + Application.platform);
		}
	}
}
