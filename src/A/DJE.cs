/*
 * Samples the ball's position on every BD.AD.FC frame and reports its movement since the previous
 * sample.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;
using UnityEngine;

namespace A
{
	public sealed class DJE : IDisposable
	{
		readonly NFB ball;
		Vector3? previous;
		Vector3? current;
		
		public DJE(NFB a)
		{
			ball = a;

			BD.AD.FC += OnFrame;
		}
		
		void OnFrame()
		{
			previous = current;
            current = ball.VL;
        }
		
		public void Dispose()
		{
			BD.AD.FC -= OnFrame;
		}

		public Vector3 EB()
		{
            // Until two frames have been sampled, the raw position is returned instead of a
            // difference.
            if (!previous.HasValue)
            {
                return ball.VL;
            }

            Vector3 m = previous.Value;
            Vector3 p = ball.VL;
            Vector3 q = p - m;
			return q;
        }
	}
}
