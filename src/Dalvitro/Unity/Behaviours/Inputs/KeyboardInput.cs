/*
 * Raises KeyHeld once per update for every key in ListenFor that Input.GetKey reports as held, so
 * a key listed twice fires twice. Callers fill ListenFor after construction.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Dalvitro.Unity.Behaviours.Inputs
{
    public class KeyboardInput : DalvitroBehaviour
	{
        public List<KeyCode> ListenFor { get; private set; }

		private Action<KeyCode> keyHeld = (a) => { };
		public event Action<KeyCode> KeyHeld
		{
			add { keyHeld += value; }
			remove { keyHeld -= value; }
		}

		public KeyboardInput()
		{
			ListenFor = new List<KeyCode>();
		}

		protected override void OnUpdate()
		{
			foreach (var key in ListenFor)
			{
				if (Input.GetKey(key)) keyHeld(key);
			}
		}
	}
}
