/*
 * Base for trophy checks: each instance holds a trophy index, the POB found at JPB.QB.BC for it,
 * and a callback. Each MB overload wraps the matching LB overload for NB. NB does nothing when
 * CB.XE is set, otherwise runs the check and calls the callback with the index only when it
 * returns true.
 */
using System;
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Runtime
{
	public abstract class WAB
	{
		private readonly int AB;

		private readonly Action<int> BB;

		protected readonly POB CB;

		protected WAB(int a, Action<int> b)
		{
			AB = a;
			BB = b;
			CB = JPB.QB.BC[a];
		}

		public void MB()
		{
			NB(delegate ()
			{
				return LB();
			});
		}

		public void MB(int a)
		{
			NB(delegate ()
			{
				return LB(a);
			});
		}

		public void MB(int a, int b)
		{
			NB(delegate ()
			{
				return LB(a, b);
			});
		}

		public void MB(int a, int b, int d)
		{
			NB(delegate ()
			{
				return LB(a, b, d);
			});
		}

		public void MB(TJD a)
		{
			NB(delegate ()
			{
				return LB(a);
			});
		}

		/// <summary>
		/// LB overloads that are not overridden return false, so an MB overload can award only when
		/// the subclass overrides its matching LB.
		/// </summary>
		protected virtual bool LB()
		{
			return false;
		}

		protected virtual bool LB(int a)
		{
			return false;
		}

		protected virtual bool LB(int a, int b)
		{
			return false;
		}

		protected virtual bool LB(int a, int b, int d)
		{
			return false;
		}

		protected virtual bool LB(TJD a)
		{
			return false;
		}

		private void NB(Func<bool> a)
		{
			if (CB.XE)
			{
				return;
			}
			try
			{
				if (!a())
				{
					return;
				}
			}
			catch (Exception ex)
			{
				// A check that throws is reported and treated as not achieved, so the callback is
				// skipped.
				LHB.CB(ex);
				TL.JB("Could not test for Trophy.\n" + ex);
				return;
			}
			BB(AB);
		}
	}
}
