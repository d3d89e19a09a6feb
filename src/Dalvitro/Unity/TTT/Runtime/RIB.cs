/*
 * Runs a single rating dialog; its four buttons and the back action all end in Close. EB builds an
 * instance and passes KB, JB, Dispose and the caller's b in that order to the MC chain. JB shows
 * the storyboard and registers the back handler. Close hides the storyboard, then Complete runs
 * the static action for the chosen button with "Scheduled" or "Direct", calls BD.YC.IB and finally
 * the callback JB stored. Each static action logs the choice through LHB and updates PIB's
 * scheduler.
 */
using System;
using Dalvitro.Unity.TTT.Serializer;
using UnityEngine;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class RIB : IDisposable
    {
        private readonly KV _gameService;
        private readonly string _storeTypeDescription;
        private readonly JZB _storyboard;
        private Action _onCompleted;

        private RIB(bool a)
        {
            Action neverAsk = OnNeverAskClicked;
            Action email = OnEmailClicked;
            Action rate = OnRateClicked;
            Action later = OnLaterClicked;
            _storyboard = new JZB(a, neverAsk, email, rate, later);
            // The flag from EB picks this label; it is logged in JB and passed to every choice
            // action.
            _storeTypeDescription = (a ? "Scheduled" : "Direct");
            _gameService = OD.DB<KV>();
        }

        public static void EB(bool a, Action b = null)
        {
            var c = new RIB(a);
            MC.EB(c.KB).GB(c.JB).GB(c.Dispose).GB(b)
                .FB((Action)null);
        }

        private static void NeverAsk(string a)
        {
            LHB.IHB.BHB.DB();
            // Setting never-ask makes PIB.IB return at its first check from then on.
            PIB.GB.FB.EB();
        }

        private static void RateInStore(string a)
        {
            LHB.IHB.BHB.BB(a);
            // Stores the current GNB.RB as the store version, so PIB.IB returns until GNB.RB
            // rises.
            PIB.GB.FB.BB();
            OD.DB<EV>().JB();
        }

        private static void SendFeedbackEmail(string a)
        {
            LHB.IHB.BHB.AB(a);
            PIB.GB.FB.CB();
            JMF device = FBB.BB;
            DU mailer = OD.DB<DU>();
            string address = GNB.FB;
            const string subject = "Here's what I think of your game!";
            const string body =
                "Hi guys\n\nI've got Table Tennis Touch version {0} on my {1} ({2}) with {3} and this is what I think of it ...\n\n***************************************\nYou can tell us:\n - what you think of our game\n - where we can improve\n - anything you'd like to see in the future\n - or just say hello :-)\n\nThanks for taking the time to email!\nAlex, Sam and Robin\n***************************************\n\n";
            // The four values line up with the body's placeholders: {0} is GNB.RB, {1} is
            // device.VC, {2} is device.RC and {3} is the operating system string.
            object[] values = new object[4];
            values[0] = GNB.RB;
            values[1] = device.VC;
            values[2] = device.RC;
            values[3] = SystemInfo.operatingSystem;
            mailer.CB(address, subject, JK.BB(body, values));
        }

        private static void RemindLater(string a)
        {
            LHB.IHB.BHB.CB(a);
            // Raises PIB's threshold to GC plus GNB.LB; it is never lowered.
            PIB.GB.JB(GNB.LB);
        }

        public void JB(Action a)
        {
            LHB.EB(JK.BB("Rate Us ({0})", new object[] { _storeTypeDescription }));
            BD.YC.HB();
            _onCompleted = a;
            // A back press is handled like Later, through RemindLater. Close passes the same
            // handler to CB and Dispose passes it to BB.
            _gameService.DB(OnBackPressed);
            AK.AB(_storyboard.SB(BD.YC.IB));
        }

        public void Dispose()
        {
            _gameService.BB(OnBackPressed);
            UJ.AB(_storyboard);
        }

        public void KB(Action a)
        {
            _storyboard.UB();
            NJ.AB(0.1f).BB(a);
        }

        private void Close(Action<string> a)
        {
            BD.YC.HB();
            _gameService.CB(OnBackPressed);
            // Complete runs only from the delegate given to the storyboard's TB, so the choice
            // action and _onCompleted follow the hide call.
            _storyboard.TB(delegate { Complete(a); });
        }

        private void OnBackPressed()
        {
            Close(RemindLater);
        }

        private void OnNeverAskClicked()
        {
            Close(NeverAsk);
            ES.MB.RB().WB(0f);
        }

        private void OnEmailClicked()
        {
            Close(SendFeedbackEmail);
            ES.MB.LD().WB(0f);
        }

        private void OnRateClicked()
        {
            Close(RateInStore);
            ES.MB.LD().WB(0f);
        }

        private void OnLaterClicked()
        {
            Close(RemindLater);
        }

        private void Complete(Action<string> a)
        {
            a(_storeTypeDescription);
            BD.YC.IB();
            // This is the callback a that JB stored.
            _onCompleted();
        }
    }
}
