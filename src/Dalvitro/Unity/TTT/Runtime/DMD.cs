/*
 * Holds the QID given to the constructor and exposes it through BB, which only the constructor
 * sets.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
public sealed class DMD : UDD, WK
{
	private QID info;
	
	public QID BB
	{
		get
		{
			return this.info;
		}
		private set
		{
			this.info = value;
		}
	}
	
	public DMD(QID info) : base()
	{
		this.BB = info;
	}
}
}
