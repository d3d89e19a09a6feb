/*
 * Wraps an AKE provider: NG builds a BKE for a level and OG builds a CKE for a map. Most lifecycle
 * calls and every event go straight through to the provider. The wrapper handles input and channel
 * requests itself. KD pauses and calls RM on the provider's view, while QD unpauses and calls SM.
 * LD and ND run the provider's version first and then the local KD or QD. A channel request is
 * answered with an ENE carrying the last nonzero state the provider reported.
 */
using System;
using Dalvitro.Unity.TTT.Multiplayer;
using UnityEngine;
using Lanrimex.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class ONE : WDD, IDisposable
	{
		private readonly RJE _inputRelay;
		private readonly TC _subscriptions;
		private readonly AKE _provider;
		private readonly OCB _channel;
		private bool _paused;
		/// <summary>
		/// Last nonzero state from the provider's UE event; stays 0 until the first change.
		/// </summary>
		private byte _guestState;

		private ONE(AKE provider, OCB channel)
		{
			_provider = provider;
			_channel = channel;

			_subscriptions = new TC();
			_inputRelay = new RJE(_subscriptions, provider.GD);

			channel.RC(HandleChannelRequest, _subscriptions);
			channel.QC<JME>(HandleInput, _subscriptions);

			provider.UE += HandleStateChanged;
		}

		[JF]
		public static ONE NG(byte level, OCB channel)
		{
			RCD board = new RCD(RRB.ID((int) level));
			BKE provider = new BKE(board, 0);

			return new ONE(provider, channel);
		}

		[JF]
		public static ONE OG(MY map, OCB channel)
		{
			NNE board = new NNE(map.IB, 0, new SZC(TZC.CLASSIC, 2));
			CKE provider = new CKE(board, map.GB, map.NB);

			return new ONE(provider, channel);
		}

		public event Action<CGD> HD
		{
			add { _provider.HD += value; }
			remove { _provider.HD -= value; }
		}

		public event Action ID
		{
			add { _provider.ID += value; }
			remove { _provider.ID -= value; }
		}

		public event Action TE
		{
			add { _provider.TE += value; }
			remove { _provider.TE -= value; }
		}

		public JHB GD
		{
			get { return _provider.GD; }
		}

		public OCD FD
		{
			get { return _provider.FD; }
		}

		public void Dispose()
		{
			_subscriptions.Dispose();
			_provider.Dispose();
		}

		public void JD(XYB a)
		{
			_provider.JD(a);
		}

		public void KD()
		{
			_paused = true;
			_provider.GD.RM(0f);
		}

		public void VE()
		{
			_provider.VE();
		}

		public void LD()
		{
			_provider.LD();

			KD();
		}

		public void MD()
		{
			_provider.MD();
		}

		public void ND()
		{
			_provider.ND();

			QD();
		}

		public void OD()
		{
			_provider.OD();
		}

		public void PD(CGD a)
		{
			_provider.PD(a);
		}

		public void QD()
		{
			_paused = false;

			_provider.GD.SM(0f);
		}

		private void HandleInput(JME input)
		{
			if (_paused)
			{
				return;
			}

			if (input.PG)
			{
				// This is the provider's QD, not the local one, so _paused is unchanged.
				_provider.QD();

				Vector3 position = input.AF.CB();

				_provider.WE(position);
			}
			else
			{
				// The provider's KD, not the local one, so input stays active.
				_provider.KD();
			}

			_inputRelay.VW(input);
		}

		private void HandleChannelRequest(OCB channel)
		{
			// Replies on the channel stored at construction, not the one passed in.
			_channel.OC(new ENE(_guestState));
		}

		private void HandleStateChanged(byte state)
		{
			// A zero state is ignored, so the previously stored state keeps being reported.
			if(state == 0)
			{
				return;
			}

			_guestState = state;
		}
	}
}
