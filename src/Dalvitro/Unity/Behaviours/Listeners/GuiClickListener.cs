/*
 * Subclasses supply a screen rectangle, and this class runs a per-frame click state machine over
 * it in OnPreUpdate, reading its own IInput. A press inside the rectangle raises Down and arms the
 * click. While held, leaving the rectangle raises DownLeave once, and coming back raises
 * DownReturn once. A release raises Up and, if the pointer is still inside, Click. Frames where
 * Context.Input disallows the LayerMask are skipped entirely.
 */
using System;
using Dalvitro.Unity.Behaviours.Inputs;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.Behaviours.Listeners
{
	public abstract class GuiClickListener : DalvitroBehaviour, IClickListener, IDisposable
	{
		private readonly IInput input;

		private InstanceHitEventHandler click = (a, b) => { };
		private InstanceHitEventHandler down = (a, b) => { };
		private InstanceHitEventHandler downLeave = (a, b) => { };
		private InstanceHitEventHandler downReturn = (a, b) => { };
        private InstanceHitEventHandler secondaryClick = (a, b) => { };
		private InstanceHitEventHandler up = (a, b) => { };

		private bool clickStarted;
		private bool downAndOut;

		protected GuiClickListener()
		{
            input = InputFactory.Create();
		}

		public IInstance Instance
		{
			get; set;
		}

		public LayerMask LayerMask
		{
			get; set;
		}

		public event InstanceHitEventHandler Click
		{
			add { click += value; }
			remove { click -= value; }
		}

		public event InstanceHitEventHandler Down
		{
			add { down += value; }
			remove { down -= value; }
		}

		public event InstanceHitEventHandler DownLeave
		{
			add { downLeave += value; }
			remove { downLeave -= value; }
		}

		public event InstanceHitEventHandler DownReturn
		{
			add { downReturn += value; }
			remove { downReturn -= value; }
		}

		public event InstanceHitEventHandler SecondaryClick
		{
			add { secondaryClick += value; }
			remove { secondaryClick -= value; }
		}

		public event InstanceHitEventHandler Up
		{
			add { up += value; }
			remove { up -= value; }
		}

		public void Dispose()
		{
			// Only click is cleared. After Dispose, a release inside the rectangle raises Click on
			// an empty delegate and nothing is notified.
			click = (a, b) => { };
		}

		protected override void OnPreUpdate()
		{
			// The early return changes no flags, so an armed click stays armed across disallowed
			// frames.
			if (!Context.Input.IsAllowedFor(LayerMask))
				return;

			Rect boundingRect = GetBoundingRect();

			if (input.Detected)
			{
				// Each new press resets the left-rectangle flag, so DownLeave can fire again.
				downAndOut = false;

				if (boundingRect.Contains(input.Vector))
				{
					clickStarted = true;
					down(Instance, input.Vector);
				}
				else
				{
					clickStarted = false;
				}

				return;
			}

			// Requires clickStarted, so a press that began outside produces no events even if
			// dragged inside.
			if (input.Sustained && clickStarted)
			{
				if (boundingRect.Contains(input.Vector))
				{
					if (downAndOut)
					{
						downAndOut = false;
						downReturn(Instance, input.Vector);
					}
				}
				else
				{
					if (!downAndOut)
					{
						downAndOut = true;
						downLeave(Instance, input.Vector);
					}
				}

				return;
			}

			if (input.Released && clickStarted)
			{
				clickStarted = false;
				downAndOut = false;

				up(Instance, input.Vector);

				// For example, press inside, drag out and release outside raises Down, DownLeave
				// and Up, but no Click.
				if (boundingRect.Contains(input.Vector))
					click(Instance, input.Vector);
			}
		}

		protected abstract Rect GetBoundingRect();
	}
}
