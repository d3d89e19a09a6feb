/*
 * Shows the store's progress and message dialogs. DB opens a "Contacting" dialog, and each of FB,
 * GB, HB, IB and JB opens one message dialog. Each message dialog stores itself in
 * messageDialogue, calls KB with the caller's onClosed when dismissed, and then runs
 * ES.MB.GD().WB(0f). GB, HB, IB and JB also call EB, while FB does not. Dispose releases whichever
 * dialogs are held.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
	public sealed partial class VRE : KW, System.IDisposable
	{
		/// <summary>
		/// storeName is put into texts through JK.BB, so "Shop" turns "{0} unavailable" into "Shop
		/// unavailable".
		/// </summary>
		private readonly string storeName;
		private JSE progressDialogue;
		private JSE messageDialogue;
		public VRE(string storeName)
		{
			this.storeName = storeName;
		}
		/// <summary>
		/// UEF gets false where the message dialogs pass true; onShown goes to TQ and not to the
		/// dialog content.
		/// </summary>
		public void DB(System.Action onShown)
		{
			progressDialogue = JSE.LR(15, 11,
						new UEF(
							JK.BB("Contacting {0}...", storeName),
							"(Make sure you have a working internet connection)",
							15f, null, false, null),
						MG.CB(new MG(214f, 132f)), null, null, 31f, "Dialogue");

			progressDialogue.TQ(onShown);
		}

		/// <summary>
		/// Either field may still be unset if its dialog was never opened.
		/// </summary>
		public void Dispose()
		{
			UJ.AB(messageDialogue);
			UJ.AB(progressDialogue);
		}

		/// <summary>
		/// This is the only message dialog that does not call EB.
		/// </summary>
		public void FB(System.Action onClosed)
		{
			messageDialogue = JSE.LR(15, 11,
							new BDF("Purchases disabled",
									"Please visit the Settings app to enable purchases for this device.",
									() => KB(onClosed),
									15f, null, true, null, null),
						MG.CB(new MG(214f, 132f)), null, null, 31f, "Dialogue");

			messageDialogue.TQ(null);

			ES.MB.GD().WB(0f);
		}

		/// <summary>
		/// EB runs before this dialog is built, whereas HB, IB and JB call it after building and
		/// before TQ. ESE takes layout 10 and no MG position, as in JB.
		/// </summary>
		public void GB(System.Action onClosed)
		{
			EB();

			messageDialogue = JSE.LR(15, 10,
													new ESE(
													"Nothing to restore",
													"iTunes says that no purchases have been made with this Apple ID.",
													() => KB(onClosed),
													13f, null, true, null, null),
												null, null, null, 31f, "Dialogue");

			messageDialogue.TQ(null);

			ES.MB.GD().WB(0f);
		}

		public void HB(System.Action onClosed)
		{
			messageDialogue = JSE.LR(15, 11,
								new BDF(JK.BB("{0} unavailable", storeName),
										"We can't connect you to the store. Check your internet connection and then try again.",
										() => KB(onClosed),
										12f, null, true, null, null),
							MG.CB(new MG(214f, 132f)), null, null, 31f, "Dialogue");
			
			EB();
			messageDialogue.TQ(null);

			ES.MB.GD().WB(0f);
		}

		/// <summary>
		/// storeName appears in both the title and the body, and the body size is 10.5f.
		/// </summary>
		public void IB(System.Action onClosed)
		{
			messageDialogue = JSE.LR(15, 11,
								new BDF(JK.BB("{0} says no", storeName),
										JK.BB("{0} can't process your order. Please try again in a few moments.", storeName),
										() => KB(onClosed),
										10.5f, null, true, null, null),
							MG.CB(new MG(214f, 132f)), null, null, 31f, "Dialogue");

			EB();
			messageDialogue.TQ(null);

			ES.MB.GD().WB(0f);
		}

		public void JB(System.Action onClosed)
		{
			messageDialogue = JSE.LR(15, 10,
							new ESE(
								"Purchases restored!",
								"Your previous purchases have been restored to their former glory.",
								() => KB(onClosed),
								14f, null, true, null, null),
						null, null, null, 31f, "Dialogue");

			EB();
			messageDialogue.TQ(null);

			ES.MB.GD().WB(0f);
		}
	}
}
