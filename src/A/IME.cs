/*
 * Acts as a small state-machine host. The constructor stores the context, the context's LB event
 * bus, the model and the settings, then builds two states, each given this object twice. It starts
 * in an MLE instance that no property holds. VB swaps the active state, OB and NB switch to the SB
 * and UB states, and MB forwards a message to BD.AD.OC.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;
using UnityEngine;

namespace A
{
	[ZGF((AHF)0, "/logs/miniGameView.log", false, "")]
	public sealed class MTE : FME, IDisposable, GME, HME
	{
		private readonly VC _subscriptions;

		private JLE _state;

		private YGF _data;

		private FW _model;

		private NLE _nleState;

		private NAB _eventBus;

		private FZ _context;

		private ANE _listener;

		private GW _settings;

		private LLE _lleState;

		public YGF PB
		{
			get
			{
				return _data;
			}
			private set
			{
				_data = value;
			}
		}

		public FW QB
		{
			get
			{
				return _model;
			}
			private set
			{
				_model = value;
			}
		}

		public NLE SB
		{
			get
			{
				return _nleState;
			}
			private set
			{
				_nleState = value;
			}
		}

		public NAB TB
		{
			get
			{
				return _eventBus;
			}
			private set
			{
				_eventBus = value;
			}
		}

		public FZ KB
		{
			get
			{
				return _context;
			}
			private set
			{
				_context = value;
			}
		}

		public ANE LB
		{
			get
			{
				return _listener;
			}
			set
			{
				_listener = value;
			}
		}
		public GW RB
		{
			get
			{
				return _settings;
			}
			private set
			{
				_settings = value;
			}
		}

		public LLE UB
		{
			get
			{
				return _lleState;
			}
			private set
			{
				_lleState = value;
			}
		}

		public MTE(HZ context, FW model, GW settings)
		{
			KB = context;
			TB = context.LB;
			QB = model;
			RB = settings;
			_state = new MLE(this, this);
			UB = new LLE(this, this);
			SB = new NLE(this, this);
		}

		public void MB<TMessage>(TMessage message) where TMessage : class, CD
		{
			BD.AD.OC(message);
		}

		public void Dispose()
		{
		}

		/// <summary>
		/// The old state's KB runs before the field is replaced, and the new state's JB runs after
		/// it. Passing the current state runs KB and then JB on that same object.
		/// </summary>
		public void VB(JLE state)
		{
			_state.KB();
			_state = state;
			_state.JB();
		}

		public void OB()
		{
			VB(SB);
		}

		public void NB()
		{
			VB(UB);
		}
	}
}
