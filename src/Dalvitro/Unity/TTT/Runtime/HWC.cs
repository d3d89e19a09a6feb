/*
 * Runs a binder object under a root OD. It saves the z angles of BINDER_MID and BINDER_TOP, turns
 * them to 91 and back, switches between the unlocked and locked binder parts, and builds an
 * eight-entry XWC array whose order depends on the career value. The YHC binder is rebuilt each
 * time the lock state changes, and its text is chosen from the career. WB must run after PB is
 * assigned and before SB, TB or XB iterate OB; YB and Dispose tolerate a null OB. The int that an
 * XWC raises through WB is passed on unchanged through MB.
 */
using UnityEngine;
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class HWC : IDisposable
    {
        /// <summary>
        /// Starts with a static no-op handler, so OnRaiseRecordEvent can invoke MB without a null
        /// check even when nothing has subscribed.
        /// </summary>
        public event Action<int> MB = EmptyEvent;

        /// <summary>
        /// This is the parent passed to every XWC built in WB, found from the player name. NB keeps
        /// the outer root that was handed to the constructor.
        /// </summary>
        private readonly OD BinderRoot;
        private readonly IIC _career;
        private readonly string _playerName;
        private readonly Func<CN> GetPlayer;

        private YHC _binder;

        /// <summary>
        /// Both angles are set by QB or VB, and RB turns back to them. If RB runs before either has
        /// set them, it turns to 0.
        /// </summary>
        private float _startBinderRotation;
        private float _startBinderTopRotation;

        public OD NB { get; private set; }

        public XWC[] OB { get; private set; }

        /// <summary>
        /// Must be set before WB, which reads PB.BB[0] through PB.BB[7]. With fewer than eight
        /// entries, WB throws an index exception.
        /// </summary>
        public FVC PB { get; set; }

        public HWC(OD binderRoot, string playerName, IIC career, Func<CN> getPlayer)
        {
            _playerName = playerName;
            _career = career;
            GetPlayer = getPlayer;

            NB = binderRoot;
            BinderRoot = FK.HB(binderRoot, XJ.BB("BINDER_BOT/{0}_LEVEL_CONTENT", new object[] { playerName }));

            // Only career AB gets a binder at construction. For BB, CB or any other value, _binder
            // stays null until ZB or UB runs.
            switch (career)
            {
                case IIC.AB:
                    SetupUnlocked();
                    break;
            }
        }

        /// <summary>
        /// The current angles are saved before both parts are tweened to 91 over 0.7, so RB can
        /// return them later. Calling QB twice saves whatever angle the first tween has reached.
        /// </summary>
        public void QB()
        {
            var binderMiddle = FK.HB(NB, "BINDER_BOT/BINDER_MID");
            var binderTop = FK.HB(NB, "BINDER_BOT/BINDER_MID/BINDER_TOP");

            _startBinderRotation = binderMiddle.ZL.eulerAngles.z;
            _startBinderTopRotation = binderTop.ZL.eulerAngles.z;

            NJ.SB(binderMiddle, null, iTween.EaseType.easeInOutQuad, true, iTween.LoopType.none, .7f, null, null, null, 91f, null);
            NJ.SB(binderTop, null, iTween.EaseType.easeInOutQuad, true, iTween.LoopType.none, .7f, null, null, null, 91f, null);

            TR.MB.EB().WB(0f);
        }

        /// <summary>
        /// Mirrors QB by tweening both parts back to the saved angles. The optional delay goes to
        /// both tweens.
        /// </summary>
        public void RB(float delay = .0f)
        {
            var binderMiddle = FK.HB(NB, "BINDER_BOT/BINDER_MID");
            var binderTop = FK.HB(NB, "BINDER_BOT/BINDER_MID/BINDER_TOP");

            NJ.SB(binderMiddle, delay, iTween.EaseType.easeInOutQuad, true, iTween.LoopType.none, .7f, null, null, null, _startBinderRotation, null);
            NJ.SB(binderTop, delay, iTween.EaseType.easeInOutQuad, true, iTween.LoopType.none, .7f, null, null, null, _startBinderTopRotation, null);

            TR.MB.OB().WB(0f);
        }

        public void Dispose()
        {
            YB();
        }

        /// <summary>
        /// Calls AC on each picture whose XB is false and whose YB is at or below level.
        /// TR.MB.XB().WB(0f) runs once if any picture matched. For example, with level 3, pictures
        /// with YB 1, 2 or 3 and XB false are hit. The method returns false when no picture
        /// matches.
        /// </summary>
        public bool SB(int level)
        {
            var shouldReveal = false;

            foreach (var picture in OB)
            {
                if (!picture.XB && (picture.YB <= level))
                {
                    shouldReveal = true;
                    picture.AC();
                }
            }

            if (shouldReveal)
            {
                TR.MB.XB().WB(0f);
            }

            return shouldReveal;
        }

        /// <summary>
        /// Matches YB == level exactly, unlike the at-or-below test in SB, and does not check XB.
        /// </summary>
        public void TB(int level)
        {
            foreach (var picture in OB)
            {
                if (picture.YB == level)
                {
                    picture.ZB();
                }
            }
        }

        /// <summary>
        /// The opposite of ZB: RM goes to the unlocked parts and SM to the locked ones, and then
        /// the binder is rebuilt on BINDER_MID_LOCKED.
        /// </summary>
        public void UB()
        {
            FK.HB(NB, "BINDER_BOT/BINDER_MID").RM(0f);
            FK.HB(NB, "BINDER_BOT/BINDER_MID/BINDER_TOP").RM(0f);
            FK.HB(NB, "BINDER_BOT/BINDER_MID_LOCKED").SM(0f);
            FK.HB(NB, "BINDER_BOT/BINDER_MID_LOCKED/BINDER_TOP_LOCKED").SM(0f);
            
            SetupLocked();
        }

        /// <summary>
        /// Saves the angles the same way QB does, but sets 91 through YJ.KB instead of a 0.7 tween
        /// and makes no TR call.
        /// </summary>
        public void VB()
        {
            var binderMiddle = FK.HB(NB, "BINDER_BOT/BINDER_MID");
            var binderTop = FK.HB(NB, "BINDER_BOT/BINDER_MID/BINDER_TOP");
            
            _startBinderRotation = binderMiddle.ZL.eulerAngles.z;
            _startBinderTopRotation = binderTop.ZL.eulerAngles.z;

            YJ.KB(binderMiddle, 91f);
            YJ.KB(binderTop, 91f);
        }

        /// <summary>
        /// XWC.UB gets the player before any XWC is built. Each career places the same kinds of
        /// format strings in a different order across the eight slots. For a career other than AB,
        /// BB or CB, OB is left as it was, which is null on the first call, and that value still
        /// goes to PJ.AB.
        /// </summary>
        public void WB()
        {
            var player = GetPlayer();
            
            XWC.UB(player);

            switch (_career)
            {
                case IIC.AB:
                    OB = new XWC[] {
                        new XWC(PB.BB[0], BinderRoot, "E01_{0}_training_001"),
                        new XWC(PB.BB[1], BinderRoot, "E03_{0}_tournament_001"),
                        new XWC(PB.BB[2], BinderRoot, "E02_{0}_mini_001"),
                        new XWC(PB.BB[3], BinderRoot, "E06_{0}_throwdown_002"),

                        new XWC(PB.BB[4], BinderRoot, "E05_{0}_training_002"),
                        new XWC(PB.BB[5], BinderRoot, "E04_{0}_throwdown_001"),
                        new XWC(PB.BB[6], BinderRoot, "E07_{0}_tournament_003"),
                        new XWC(PB.BB[7], BinderRoot, "E08_{0}_mini_002")
                    };
                    break;
                case IIC.BB:
                    OB = new XWC[] {
                        new XWC(PB.BB[0], BinderRoot, "E01_{0}_training_001"),
                        new XWC(PB.BB[1], BinderRoot, "E09_{0}_tournament_002"),
                        new XWC(PB.BB[2], BinderRoot, "E02_{0}_mini_001"),
                        new XWC(PB.BB[3], BinderRoot, "E04_{0}_throwdown_001"),

                        new XWC(PB.BB[4], BinderRoot, "E05_{0}_training_002"),
                        new XWC(PB.BB[5], BinderRoot, "E06_{0}_throwdown_002"),
                        new XWC(PB.BB[6], BinderRoot, "E07_{0}_tournament_003"),
                        new XWC(PB.BB[7], BinderRoot, "E08_{0}_mini_002")
                    };
                    break;
                case IIC.CB:
                    OB = new XWC[] {
                        new XWC(PB.BB[0], BinderRoot, "E05_{0}_training_002"),
                        new XWC(PB.BB[1], BinderRoot, "E09_{0}_tournament_002"),
                        new XWC(PB.BB[2], BinderRoot, "E08_{0}_mini_002"),
                        new XWC(PB.BB[3], BinderRoot, "E06_{0}_throwdown_002"),

                        new XWC(PB.BB[4], BinderRoot, "E01_{0}_training_001"),
                        new XWC(PB.BB[5], BinderRoot, "E04_{0}_throwdown_001"),
                        new XWC(PB.BB[6], BinderRoot, "E07_{0}_tournament_003"),
                        new XWC(PB.BB[7], BinderRoot, "E02_{0}_mini_001")
                    };
                    break;
            }

            // OnRecordAdded is passed along with OB; it subscribes MB forwarding to an XWC's WB
            // event.
            PJ.AB(OB, OnRecordAdded);
        }

        public void XB()
        {
            foreach (var picture in OB)
            {
                picture.EC();
            }
        }

        /// <summary>
        /// The null guard lets Dispose run before WB. Each picture goes to IJ.AB, but OB itself
        /// stays assigned.
        /// </summary>
        public void YB()
        {
            if (OB == null)
            {
                return;
            }

            foreach (var picture in OB)
            {
                IJ.AB(picture);
            }
        }

        public void ZB()
        {
            FK.HB(NB, "BINDER_BOT/BINDER_MID").SM(0f);
            FK.HB(NB, "BINDER_BOT/BINDER_MID/BINDER_TOP").SM(0f);
            FK.HB(NB, "BINDER_BOT/BINDER_MID_LOCKED").RM(0f);
            FK.HB(NB, "BINDER_BOT/BINDER_MID_LOCKED/BINDER_TOP_LOCKED").RM(0f);
            
            SetupUnlocked();
        }

        /// <summary>
        /// The previous _binder, which may still be null, goes to IJ.AB before a new one is built
        /// on BINDER_MID with XGC.PB. SetupLocked does the same with BINDER_MID_LOCKED and XGC.QB.
        /// </summary>
        private void SetupUnlocked()
        {
            IJ.AB(_binder);

            var binderMiddle = FK.HB(NB, "BINDER_BOT/BINDER_MID");

            _binder = SetupBinder(binderMiddle, XGC.PB);
        }
        
        private void SetupLocked()
        {
            IJ.AB(_binder);

            var binderMiddle = FK.HB(NB, "BINDER_BOT/BINDER_MID_LOCKED");

            _binder = SetupBinder(binderMiddle, XGC.QB);
        }

        /// <summary>
        /// The text key is Binder. followed by Club, National or International. The binder gets a
        /// fixed local position and rotation. Its x and y scale is .0037 when UJ.OB(UM.DB.DB, 960f,
        /// 5) is true and .00185 otherwise, and its z scale stays at binder.FM.z.
        /// </summary>
        private YHC SetupBinder(OD binderMiddle, WGC playerIndex)
        {
            YHC binder;

            var binderName = XJ.BB("Binder.{0}", new object[] { GetPlayerLevelText() });

            binder = YHC.XR(_playerName, NCB.CB(binderName), playerIndex, null, NG.BB(NG.BB(38f)), binderMiddle,
                null, null, null, null, null, null, NG.BB(NG.BB(175f)), null, GHC.HB, XHC.BB, ZHC.FB,
                null, null, null, NG.BB(NG.BB(2f)), null, null, null, null, null, null, true);

            binder.XL = WTC.AB;

            binder.YL = new Vector3(-.016f, .13f, .561f);
            binder.ZL = ZJ.KB(new Vector3(.998f, 90f, 0f));

            var sca = UJ.OB(UM.DB.DB, 960f, 5) ? .0037f : .00185f;

            YJ.LB(binder, sca, sca, binder.FM.z);

            return binder;
        }

        /// <summary>
        /// BB gives National and CB gives International; AB and any other value fall through to
        /// Club.
        /// </summary>
        private string GetPlayerLevelText()
        {
            switch (_career)
            {
                case IIC.BB:
                    return "National";

                case IIC.CB:
                    return "International";

                default:
                    return "Club";
            }
        }

        private static void EmptyEvent(int level)
        {
            //no op
        }

        private void OnRecordAdded(XWC xwc)
        {
            xwc.WB += OnRaiseRecordEvent;
        }

        private void OnRaiseRecordEvent(int w)
        {
            MB(w);
        }
    }
}
