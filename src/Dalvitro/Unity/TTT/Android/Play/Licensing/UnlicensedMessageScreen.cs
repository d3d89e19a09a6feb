/*
 * Shows the unlicensed notice as a single-button message box with translated title and text.
 * onComplete is handed to the box unchanged.
 */
using System;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Android.Play.Licensing
{
	public class UnlicensedMessageScreen : IUnlicensedMessageScreen
	{
		public UnlicensedMessageScreen()
		{
			
		}

		public void Display(Action onComplete)
		{
			MessageBox.CreateOk("UnlicensedMessageScreen", Text.UnlicensedMessageScreen_Title, Text.UnlicensedMessageScreen_Content, 11, onComplete);
		}
	}
}
