using Dalvitro.Unity.TTT.Interfaces;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Android.Play.Licensing
{
	public class UnlicensedMessageScreen : IUnlicensedMessageScreen
	{
		public UnlicensedMessageScreen()
		{
			
		}
	}
}
