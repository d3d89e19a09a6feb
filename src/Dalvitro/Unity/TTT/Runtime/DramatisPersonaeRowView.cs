using System;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	/// <summary>
	/// Displays the challenge participants to the user.
	/// </summary>
	public sealed class DramatisPersonaeRowView : System.IDisposable
	{
		/// <summary>
		/// The name tag chip.
		/// </summary>
		private readonly QD nameTagChip;

		/// <summary>
		/// The lit material.
		/// </summary>
		private readonly SM litMaterial;

		/// <summary>
		/// The unlit material.
		/// </summary>
		private readonly SM unlitMaterial;

		/// <summary>
		/// The object that holds the player's name.
		/// </summary>
		private readonly QD nameHolder;

		/// <summary>
		/// The label for the player's name.
		/// </summary>
		private VD nameLabel;

		/// <summary>
		/// A flag indicating whether the player is shown in an unavailable state.
		/// </summary>
		private bool isUnavailable;

		/// <summary>
		/// Initialize a new instance of the <see cref="Dalvitro.Unity.TTT.Runtime.DramatisPersonaeRowView"/> class.
		/// </summary>
		/// <param name='jPage'>
		/// A view which is the root of the hierarchy containing this object's parent.
		/// </param>
		/// <param name='jType'>
		/// An identifier for the type of finalist that this view shows.
		/// </param>
		/// <param name='jLitMaterial'>
		/// The lit material.
		/// </param>
		/// <param name='jUnlitMaterial'>
		/// The unlit material.
		/// </param>
		public DramatisPersonaeRowView(QD jPage, string jType, SM jLitMaterial, SM jUnlitMaterial)
		{
			// The row's objects are found by name, by adding jType ("UPPER" or "LOWER") to a fixed
			// prefix, so the page must contain both names for each type.
			nameTagChip = RK.HB(jPage, "NAME_TAG_CHIP_" + jType);
			nameHolder = RK.HB(jPage, "TEXT_" + jType);
			// Halves the name holder on its third axis and leaves the other two axes unchanged.
			nameHolder.YL *= GN.JB(1f, 1f, 0.5f);
			
			litMaterial = jLitMaterial;
			unlitMaterial = jUnlitMaterial;
			
			// The label starts with visibility 0, so it stays hidden until Reveal is called.
			Initialise(0f);
		}
		
		/// <summary>
		/// Animates the reveal of the player's details.
		/// </summary>
		public void Reveal()
		{
			nameLabel.VB(1f, false);
		}
		
		/// <summary>
		/// Releases resources associated to this instance.
		/// </summary>
		public void Dispose()
		{
			UJ.AB(nameLabel);
		}
		
		/// <summary>
		/// Animates the player emphasising that they are participating.
		/// </summary>
		public void Emphasise()
		{
			nameLabel.EB(1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.3f, null, null);
		}

		/// <summary>
		/// Animates the player showing they are just watching.
		/// </summary>
		public void UpdateAvailability()
		{
			// Unavailability only takes effect here, not in SetPlayer, so the grey state appears
			// when availability is updated rather than as soon as data arrives.
			if (isUnavailable)
			{
				ShowUnavailable();
			}
		}

		/// <summary>
		/// Changes how this view presents the specified user's data.
		/// </summary>
		/// <param name='jPlayer'>
		/// The user's data.
		/// </param>
		public void SetPlayer(EOC.DOC jPlayer)
		{
			PlayerName = jPlayer.FB;
			
			// Only stored here; UpdateAvailability later applies it.
			isUnavailable = jPlayer.DB;
			
			// If EB is false the chip keeps whatever material it had before, so nothing resets it.
			if (jPlayer.EB)
			{
				ShowAvailable();
			}
		}
		
		/// <summary>
		/// Changes the name to show in this entry.
		/// </summary>
		/// <param name='jValue'>
		/// The player's name.
		/// </param>
		private string PlayerName
		{
			set
			{
				nameLabel.PR = value;
			}
		}
		
		/// <summary>
		/// Initialises this instance.
		/// </summary>
		/// <param name='fVisibility'>
		/// The label's initial visibility.
		/// </param>
		private void Initialise(float fVisibility)
		{
			nameLabel = VD.LR("PlayerName", string.Empty, XQ.AO.OC, new Nullable<Color>(Color.white), nameHolder, new QG(0f, 0f), 0f, null, TextAnchor.UpperLeft, TextAlignment.Left, 7.7f, 1f, null, default(global::CCText.BoundingMode));
			// A render queue of 9100 draws the label after geometry in lower queues, so the name
			// is not hidden behind the chip.
			nameLabel.LL.renderer.material.renderQueue = 9100;
			
			// Rotated 90 degrees on X so the text lies in the plane of the name holder.
			nameLabel.RL = LK.KB(new Vector3(90f, 0f, 0f));
			nameLabel.QL = new Vector3((float) VG.BB(VG.BB(5.5f)), 1f, 0.77f);
			
			KK.FB(nameLabel, 22.9f);
			
			nameLabel.PL = BM.AB;
			
			ZJ.VB(nameLabel, fVisibility, false);
		}
		
		/// <summary>
		/// Changes this view to show a player as unavailable.
		/// </summary>
		private void ShowUnavailable()
		{
			nameTagChip.LL.renderer.material = litMaterial.VB;
			// The text turns grey but nothing turns it white again, so a row reused for an
			// available player stays grey.
			nameLabel.NR = Color.grey;
		}
		
		/// <summary>
		/// Changes this view to show a player as available.
		/// </summary>
		private void ShowAvailable()
		{
			nameTagChip.LL.renderer.material = unlitMaterial.VB;
		}
	}
}
