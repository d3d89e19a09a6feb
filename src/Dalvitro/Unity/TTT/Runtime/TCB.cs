/*
 * Manages a main-menu scene holding a Kuto model and a bat inside one view, both built from UW
 * settings, and relays LS, MS and NS messages to them. The public entry points prepare or retire
 * the two objects for different menu transitions and decide when the Kuto accepts clicks, tracked
 * in isInteractive and checked by OnKutoClicked before it runs the callback passed in. Before
 * showing the Kuto, entry points call RefreshKuto, which rebuilds the model when settings.PB has
 * changed since it was created, carrying over the previous VL, XL and OL.
 */
using System;
using Dalvitro.Unity.TTT.Serializer;
using UnityEngine;
using Lanrimex.Unity.Core;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class TCB : IDisposable
    {
        public TCB(UW settings, Action onClicked)
        {
            this.settings = settings;

            this.clickCallback = onClicked;

            this.subscriptions = new VC();

            this.view = new WM("MainMenuKutoView", null);

            // CreateKuto must run after view is assigned, since it sets view as the new Kuto's UL.
            this.CreateKuto(settings);

            this.batHomePosition = new Vector3(-2.11f, 2.543f, -0.891f);

            // batHomePosition must be set first; XB later sets the bat's VL elsewhere and OB sets
            // it back to this point.
            this.bat = new MFB(settings.LB, settings.SB, this.batHomePosition, "Bat", null, null)
            {
                UL = this.view,
                XL = LK.KB(new Vector3(87f, 42f, 292f)),
                YL = new Vector3(1.07f, 1.07f, 1f),
                JO = 3002
            };

            // The three registrations go into subscriptions, which Dispose releases before the bat
            // and Kuto that these handlers use.
            BD.AD.WC<LS>(this.OnLsMessage, this.subscriptions);
            BD.AD.WC<MS>(this.OnMsMessage, this.subscriptions);
            BD.AD.WC<NS>(this.OnNsMessage, this.subscriptions);
        }

        public void LB()
        {
            this.bat.LM(0);
        }

        public void MB()
        {
            this.RefreshKuto();

            // Unlike the other entry points, MB makes the Kuto clickable at once rather than
            // inside an NJ callback.
            this.isInteractive = true;

            // 2.57 equals the y of kutoHomePosition.
            this.kuto.FM = 2.57f;

            this.kuto.LM(0);

            this.kuto.YW();
        }

        public void NB()
        {
            this.RefreshKuto();

            this.kuto.LM(0);

            this.kuto.FM = 2.57f;

            NJ.AB(0.8f).BB(() =>
            {
                this.isInteractive = true;

                this.kuto.YW();
            });
        }

        public void OB()
        {
            this.RefreshKuto();

            NJ.AB(1.5f).BB(() =>
            {
                this.isInteractive = true;

                this.bat.LM(0);
                this.kuto.LM(0);
                this.kuto.YW();
                // Restores both home positions, undoing the VL that XB gives the bat.
                this.kuto.VL = this.kutoHomePosition;

                this.bat.VL = this.batHomePosition;
            });
        }

        public void PB()
        {
            this.PresentKuto();
        }

        public void QB()
        {
            this.RefreshKuto();

            this.kuto.FM = 2.57f;

            this.kuto.LM(0);

            this.bat.LM(0);

            NJ.AB(1f).BB(() =>
            {
                this.isInteractive = true;

                this.kuto.YW();
            });
        }

        public void RB()
        {
            this.PresentKuto();
        }

        public void SB()
        {
            this.bat.LM(0);

            ZJ.JB(
                this.bat,
                null,
                iTween.EaseType.linear,
                null,
                null,
                this.batHomePosition,
                0.4f,
                null,
                null,
                null,
                null,
                iTween.LoopType.none,
                null,
                null);

            ZJ.SB(
                this.bat,
                null,
                iTween.EaseType.linear,
                null,
                iTween.LoopType.none,
                0.4f,
                null,
                null,
                42f,
                null,
                null);

            this.PresentKuto();
        }

        public void TB()
        {
            this.PresentKuto();
        }

        public void Dispose()
        {
            this.subscriptions.Dispose();

            ((IDisposable)this.view).Dispose();

            this.kuto.Dispose();

            this.bat.Dispose();
        }

        public void UB()
        {
            // Clicks are blocked at once, before anything in the NJ callback runs.
            this.isInteractive = false;

            NJ.AB(2f).BB(() =>
            {
                ZJ.JB(
                    this.bat,
                    null,
                    iTween.EaseType.linear,
                    null,
                    null,
                    new Vector3(-2.752f, 2.543f, -0.714f),
                    0.2f,
                    null,
                    null,
                    null,
                    null,
                    iTween.LoopType.none,
                    () => this.bat.KM(0),
                    null);

                ZJ.JB(
                    this.kuto,
                    null,
                    iTween.EaseType.linear,
                    null,
                    null,
                    new Vector3(-2.524f, 2.57f, -0.831f),
                    0.2f,
                    null,
                    null,
                    null,
                    null,
                    iTween.LoopType.none,
                    () =>
                    {
                        this.kuto.UO();
                        this.kuto.KM(0);
                    },
                    null);
            });
        }

        public void VB()
        {
            this.isInteractive = false;

            NJ.AB(2f).BB(() =>
            {
                this.kuto.UO();
                this.kuto.KM(0);
            });
        }

        public void WB()
        {
            this.isInteractive = false;

            // Same sequence as YB.
            this.kuto.XW();

            ZJ.JB(
                this.kuto,
                null,
                iTween.EaseType.easeInQuad,
                null,
                null,
                null,
                0.6f,
                null,
                10f,
                null,
                null,
                iTween.LoopType.none,
                () =>
                {
                    this.kuto.UO();
                    this.kuto.KM(0);
                },
                null);
        }

        public void XB()
        {
            this.isInteractive = false;

            NJ.AB(3f).BB(() =>
            {
                this.bat.VL = new Vector3(-0.447f, 2.54f, -2.223f);

                KK.RB(this.bat, 10.7f);

                this.bat.KM(0);

                // 10 matches the value CreateKuto passes to LK.IB with the home position.
                this.kuto.FM = 10;

                this.kuto.UO();

                this.kuto.KM(0);
            });
        }

        public void YB()
        {
            this.isInteractive = false;

            this.kuto.XW();

            ZJ.JB(
                this.kuto,
                null,
                iTween.EaseType.easeInQuad,
                null,
                null,
                null,
                0.6f,
                null,
                10f,
                null,
                null,
                iTween.LoopType.none,
                () =>
                {
                    this.kuto.UO();
                    this.kuto.KM(0);
                },
                null);
        }

        public void ZB()
        {
            this.kuto.UO();
            this.kuto.KM(0);

            this.bat.KM(0);
        }

        private void CreateKuto(UW source)
        {
            // Recorded so RefreshKuto can tell whether settings.PB has changed since this Kuto was
            // built.
            this.kutoVariant = source.PB;

            this.kutoHomePosition = new Vector3(-1.882f, 2.57f, -1.008f);

            this.kuto = KMD.LR(source.NB, this.kutoVariant, "Kuto");

            this.kuto.UL = this.view;

            // When reached through RefreshKuto, this VL is replaced right after by the previous
            // Kuto's VL.
            this.kuto.VL = LK.IB(this.kutoHomePosition, 10f);

            KK.RB(this.kuto, 234f);

            QD body = RK.HB(this.kuto, "KUTO_BODY");

            ((PD)body).LL.AddComponent<BoxCollider>();

            RK.CB(body, this.OnKutoClicked);
        }

        private void PresentKuto()
        {
            this.RefreshKuto();

            this.kuto.LM(0);

            this.bat.LM(0);

            this.kuto.YW();

            this.kuto.XW();

            ZJ.JB(
                this.kuto,
                0.6f,
                iTween.EaseType.easeOutBounce,
                null,
                null,
                null,
                1.2f,
                null,
                2.57f,
                null,
                null,
                iTween.LoopType.none,
                () =>
                {
                    // Clicks are enabled only inside the callback passed to ZJ.JB, not when
                    // presenting starts.
                    this.isInteractive = true;

                    this.kuto.DX();
                },
                null);

            ES.MB.MC().WB(1.05f);
        }

        private void OnKutoClicked(QD target, Vector3 point)
        {
            // Clicks while isInteractive is false are dropped; the flag is not cleared here, so
            // clicks stay enabled until an entry point sets it false.
            if (!this.isInteractive)
            {
                return;
            }

            BD.YC.HB();

            this.clickCallback();

            NJ.AB(0.6f).BB(() =>
            {
                // The rebuild check runs after the click callback, so a settings.PB change made by
                // that callback is picked up.
                this.RefreshKuto();

                this.kuto.LM(0);

                this.kuto.YW();
            });
        }

        private void OnLsMessage(LS message)
        {
            this.bat.MO(message.VB);
        }

        private void OnMsMessage(MS message)
        {
            this.kuto.ZN(message.WB);
        }

        private void OnNsMessage(NS message)
        {
            this.bat.RS(message.XB);
        }

        private void RefreshKuto()
        {
            // Returns at once while the variant matches, so entry points can call this every time
            // without rebuilding.
            if (this.kutoVariant == this.settings.PB)
            {
                return;
            }

            // The old Kuto is held because CreateKuto overwrites this.kuto; its VL, XL and OL are
            // copied to the new one before it is disposed.
            KMD previousKuto = this.kuto;

            this.CreateKuto(this.settings);

            this.kuto.VL = previousKuto.VL;

            this.kuto.XL = previousKuto.XL;

            this.kuto.OL = previousKuto.OL;

            previousKuto.Dispose();
        }

        private readonly MFB bat;

        private readonly Vector3 batHomePosition;

        private readonly VC subscriptions;

        private readonly QD view;

        private readonly Action clickCallback;

        /// <summary>
        /// Kept so RefreshKuto reads settings.PB as it is at the time of each call.
        /// </summary>
        private readonly UW settings;

        /// <summary>
        /// Gates OnKutoClicked; set true by the showing entry points and false by UB, VB, WB, XB
        /// and YB.
        /// </summary>
        private bool isInteractive;

        /// <summary>
        /// Value of settings.PB that the current Kuto was built with.
        /// </summary>
        private LAB kutoVariant;

        /// <summary>
        /// Not readonly because RefreshKuto swaps in a new instance.
        /// </summary>
        private KMD kuto;

        private Vector3 kutoHomePosition;
    }
}
