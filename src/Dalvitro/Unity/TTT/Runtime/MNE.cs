/*
 * Drives a view built locally from a kind and size. The constructor creates an LNE view, two
 * updaters, an input relay and an SJE indicator, all sharing one TC subscription set. It
 * subscribes to DS messages, the JC tick event and JME input on the channel. Input with PG set
 * calls NJ.VB at 1, calls the indicator's MK and moves GD.CM to the input position. Other input
 * uses 0.5 and passes the view to the indicator's CM. LD pauses input until ND or QD clears it. VE
 * applies a move to its target and then raises HD.
 */
using System;
using Dalvitro.Unity.TTT.Multiplayer;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class MNE : WDD, IDisposable
	{
		private readonly LNE _view;
		private readonly SJE _indicator;
		private readonly RJE _inputRelay;
		private readonly EED _primaryUpdater;
		private readonly TC _subscriptions;
		private readonly GCD _secondaryUpdater;
		/// <summary>
		/// Starts as an empty delegate, so raising HD needs no null check.
		/// </summary>
		private Action<CGD> _hdHandlers = delegate { };
		private bool _paused;
		private OCD _context;

		public MNE(OCD context, OCB channel, byte viewKind, ushort viewSize)
		{
			_subscriptions = new TC();

			FD = context;
			_view = new LNE(_subscriptions, viewKind, viewSize);
			_primaryUpdater = new EED(_view);
			_secondaryUpdater = new GCD(_view);

			_inputRelay = new RJE(_subscriptions, _view);

			_view.SM(0f);

			_indicator = new SJE(_subscriptions);

			ZC.YC.WC<DS>(HandleDs, _subscriptions);
			// Attached directly rather than through _subscriptions, so Dispose must detach it
			// separately.
			ZC.YC.JC += HandleTick;

			channel.QC<JME>(HandleInput, _subscriptions);
		}

		public event Action<CGD> HD
		{
			add { _hdHandlers += value; }
			remove { _hdHandlers -= value; }
		}

		public event Action ID
		{
			// Handlers are accepted but never stored, so ID never fires.
			add { }
			remove { }
		}

		public JHB GD
		{
			get { return _view; }
		}

		public OCD FD
		{
			get { return _context; }
			private set { _context = value; }
		}

		public void Dispose()
		{
			_subscriptions.Dispose();

			ZC.YC.JC -= HandleTick;
		}

		public void JD(XYB a)
		{
		}

		public void KD()
		{
			_view.RM(0f);

			_indicator.CM(_view);
		}

		public void VE(CGD move)
		{
			move.OP.JB(move.CM, move.DM.BB);

			_hdHandlers(move);
		}

		public void LD()
		{
			_paused = true;

			KD();
		}

		public void MD()
		{
		}

		public void ND()
		{
			_paused = false;

			QD();
		}

		public void OD()
		{
		}

		public void PD(CGD a)
		{
		}

		public void QD()
		{
			_paused = false;

			_view.SM(0f);

			_indicator.MK();
		}

		private void HandleInput(JME input)
		{
			if (_paused)
			{
				return;
			}

			if (input.PG)
			{
				NJ.VB(_view, 1f, true);

				_indicator.MK();

				// GD is _view, so this sets the view's CM to the input position.
				GD.CM = input.AF.CB();
			}
			else
			{
				NJ.VB(_view, 0.5f, true);

				_indicator.CM(_view);
			}

			_inputRelay.VW(input);
		}

		private void HandleDs(DS message)
		{
			_view.TS((int) message.XB);
		}

		private void HandleTick()
		{
			_primaryUpdater.BB();
			_secondaryUpdater.CB();
		}
	}
}
