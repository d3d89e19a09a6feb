/*
 * AB calls IUB.JB.NB and DPD.LB, then uses DPD.KB to load the scene after the delay, 1.1 by
 * default.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
public static class TND
{
	public static void AB(UTC scene, Action beforeLoad = null, float delay = 1.1f)
	{
		IUB.JB.NB(delay);
		DPD.LB(0.6f, 0.3f);
		DPD.KB(delegate
		{
			TND.LoadScene(scene, beforeLoad);
		}, delay);
	}
	
	private static void LoadScene(UTC scene, Action beforeLoad)
	{
		// The scene's enum value is used directly as the build index.
		int levelIndex = (int)scene;
		if (beforeLoad != null)
		{
			// beforeLoad runs just before the load, not when AB is called.
			beforeLoad.Invoke();
		}
		Application.LoadLevel(levelIndex);
	}
}
}
