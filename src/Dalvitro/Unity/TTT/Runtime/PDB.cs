/*
 * Adds game restoring and teardown on top of ODB. QJ, which ODB.HI schedules, first checks the
 * game in JCD.CB. It then either calls LC on that game or, when there is none, rebuilds one from
 * the DVD read through ACB.FB, choosing the game type from the event's flags. A missing event, an
 * unmatched flag or any exception sends control to LoadMainMenu instead. RJ turns the current game
 * into a DVD for ODB.LJ, KJ passes the game to UJ.AB, and the Create methods each build one game
 * type.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using Dalvitro.Unity.TTT.DTO;

    // ReSharper disable once InconsistentNaming
    public abstract class PDB : ODB
    {
        /// <summary>
        /// Assigned from ESB.CB in QJ; KJ calls DB on it only if it has been set.
        /// </summary>
        private ESB gameSession;

        protected PDB(Func<JD> a)
            : base(a)
        {
        }

        /// <summary>
        /// Each CreateSlot method looks up RZB.VB with a fixed number and casts AC's result to a
        /// single game type. A result of any other type throws InvalidCastException.
        /// </summary>
        [NF]
        private static JBC CreateSlot0Game()
        {
            return (JBC) RZB.VB(0).AC();
        }

        [NF]
        private static GFC CreateSlot13Game()
        {
            return (GFC) RZB.VB(13).AC();
        }

        [NF]
        private static DMC CreateSlot1Game()
        {
            // Slots 1, 6, 7 and 8 set JPB.QB.SB to 8 before creating their game; the other slots
            // leave it as it is.
            JPB.QB.SB = 8;
            return (DMC) RZB.VB(1).AC();
        }

        [NF]
        private static JMC CreateSlot6Game()
        {
            JPB.QB.SB = 8;
            return (JMC) RZB.VB(6).AC();
        }

        [NF]
        private static ODC CreateSlot7Game()
        {
            JPB.QB.SB = 8;
            return (ODC) RZB.VB(7).AC();
        }

        [NF]
        private static WTC CreateSlot4Game()
        {
            return (WTC) RZB.VB(4).AC();
        }

        [NF]
        private static DCD CreateQuickGame()
        {
            // Role index 0 is passed to SFD.AC, and the resulting roles.XB fills both XB and EC.
            int roleIndex = 0;
            MDD instance = MDD.RC;
            SFD roles = SFD.AC(roleIndex);
            // Unlike the slot methods, this builds the DCD directly instead of going through RZB.
            // The values from MDD.RC fill UB, VB and JC.
            return new DCD(new AAC(JPB.WB, 1, UMB.CB(), "Quick Game", true)
            {
                TB = 7,
                UB = instance.UC,
                VB = instance.IC,
                XB = roles.XB,
                AC = 3,
                WB = 1,
                BC = 4,
                EC = roles.XB,
                FC = VFD.CC(),
                GC = roles,
                JC = instance.ZC
            });
        }

        [NF]
        private static WIC CreateSlot16Game()
        {
            return (WIC) RZB.VB(16).AC();
        }

        [NF]
        private static CMC CreateSlot8Game()
        {
            JPB.QB.SB = 8;
            return (CMC) RZB.VB(8).AC();
        }

        [NF]
        private static JLC CreateSlot20Game()
        {
            return (JLC) RZB.VB(20).AC();
        }

        [NF]
        private static ICD CreateSlot3Game()
        {
            return (ICD) RZB.VB(3).AC();
        }

        private void EnsureQuickGame()
        {
            // A quick game is created only when JCD.CB is null, so an existing game is never
            // replaced.
            if (JCD.CB != null)
            {
                return;
            }
            JCD.CB = CreateQuickGame();
        }

        private static void CheckCurrentGame()
        {
            if (JCD.CB == null)
            {
                return;
            }
            // This is an exact type check: a subclass of DCD does not return here.
            if (JCD.CB.GetType() == typeof (DCD))
            {
                return;
            }

            // For any game other than a DCD, the main menu loads only when CV's CB is false.
            if (OD.DB<CV>().CB)
            {
                return;
            }
            LoadMainMenu();
        }

        private static void LoadMainMenu()
        {
            ACB.EB();
            DDD.MP = new TNC();
            // Loads the scene at build index 1, after ACB.EB has run and DDD.MP has been set to a
            // new TNC.
            UnityEngine.Application.LoadLevel(1);
        }

        private static void RestoreSavedGame()
        {
            try
            {
                // When ACB.DB is false, or the DVD from ACB.FB has no event, the main menu loads.
                if (!ACB.DB)
                {
                    LoadMainMenu();
                    return;
                }

                DVD a = ACB.FB();
                if (!a.IsEvent)
                {
                    LoadMainMenu();
                    return;
                }

                // Only the first matching flag is used, in the order checked below; if
                // none is set, the main menu is loaded.
                if (a.Event.IsQuickGame)
                {
                    RestoreDcdGame(a);
                }
                else if (a.Event.IsThrowdown)
                {
                    RestoreIcdGame(a);
                }
                else if (a.Event.IsGroupBasedKnockout)
                {
                    RestoreCmcGame(a);
                }
                else if (a.Event.IsKnockout)
                {
                    RestoreDmcGame(a);
                }
                else if (a.Event.IsLeague)
                {
                    RestoreJmcGame(a);
                }
                else if (a.Event.IsTimedEvent)
                {
                    RestoreIbcGame(a);
                }
                else
                {
                    LoadMainMenu();
                }
            }
            catch (Exception e)
            {
                // Each Restore helper catches its own exceptions, so this outer catch sees only
                // failures from ACB, the flag checks or LoadMainMenu.
                LHB.CB(e);
                LoadMainMenu();
            }
            finally
            {
                // ACB.EB runs on every path, including both early returns.
                ACB.EB();
            }

            // The two early returns above skip this line, so it runs only when the DVD has an
            // event or an exception was caught.
            OD.DB<VU>().VB(DoNothing);
        }

        /// <summary>
        /// Every Restore helper has the same shape: build the game from the matching part of
        /// a.Event, store it in JCD.CB, and on any exception log through LHB.CB and load the main
        /// menu.
        /// </summary>
        private static void RestoreCmcGame(DVD a)
        {
            try
            {
                CMC ld = new CMC(a.Event.GroupBasedKnockout);

                JCD.CB = ld;
            }
            catch (Exception e)
            {
                LHB.CB(e);
                LoadMainMenu();
            }
        }

        private static void RestoreDmcGame(DVD a)
        {
            try
            {
                DMC item = new DMC(a.Event.Knockout);
                JCD.CB = item;
            }
            catch (Exception e)
            {
                LHB.CB(e);
                LoadMainMenu();
            }
        }

        private static void RestoreJmcGame(DVD a)
        {
            try
            {
                JMC m = new JMC(a.Event.League);
                JCD.CB = m;
            }
            catch (Exception e)
            {
                LHB.CB(e);
                LoadMainMenu();
            }
        }

        private static void RestoreDcdGame(DVD a)
        {
            try
            {
                DCD dcd = new DCD(a.Event.QuickGame);
                JCD.CB = dcd;
            }
            catch (Exception e)
            {
                LHB.CB(e);
                LoadMainMenu();
            }
        }

        private static void RestoreIcdGame(DVD a)
        {
            try
            {
                ICD icd = new ICD(a.Event.Throwdown);
                JCD.CB = icd;
            }
            catch (Exception e)
            {
                LHB.CB(e);
                LoadMainMenu();
            }
        }

        private static void RestoreIbcGame(DVD a)
        {
            try
            {
                // The role is looked up by the saved instance number, and IsCareerEvent chooses whether AC or
                // ZB is used to create the game.
                int instanceNo = a.Event.Timed.Details.Id;
                PZB role = RZB.VB(instanceNo);
                IBC ibc;
                // ReSharper disable once ConvertIfStatementToConditionalTernaryExpression
                if (a.Event.Timed.IsCareerEvent)
                {
                    ibc = (IBC) role.AC();
                }
                else
                {
                    ibc = (IBC) role.ZB();
                }
                // JCD.CB already holds ibc when UC receives the saved timed data.
                JCD.CB = ibc;
                ibc.UC(a.Event.Timed);
            }
            catch (Exception e)
            {
                LHB.CB(e);
                LoadMainMenu();
            }
        }

        /// <summary>
        /// Called at the end of the chain that ODB.HI starts. CheckCurrentGame may load the main
        /// menu before the steps below run.
        /// </summary>
        protected override void QJ()
        {
            CheckCurrentGame();
            LHB.BB();
            YED.EC();
            UMC.HB(UMC.EB(MB.NB, AM.ZL.AB));
            gameSession = ESB.CB();

            // With no game, the saved DVD is restored instead of calling LC.
            if (JCD.CB == null)
            {
                RestoreSavedGame();
                return;
            }

            JCD.CB.LC();
        }

        protected override void KJ()
        {
            // base.KJ does ODB's teardown first, including the tracker; the session and then the
            // game follow.
            base.KJ();
            if (gameSession != null)
            {
                gameSession.DB();
            }

            UJ.AB(JCD.CB);
        }

        protected override void MJ()
        {
            base.MJ();
            // ACB.EB runs after base.MJ has raised RS and called YV's CB.
            ACB.EB();
        }

        protected override DVD RJ()
        {
            // With no game this returns null, which ODB.LJ passes on to ACB.GB.
            if (JCD.CB == null)
            {
                return null;
            }
            DVD dvd = new DVD();

            // Event is the property RestoreSavedGame reads from the DVD it gets from ACB.FB to
            // choose and rebuild a game.
            dvd.Event = JCD.CB.KC();
            return dvd;
        }

        /// <summary>
        /// A no-op callback, given to VU.VB at the end of RestoreSavedGame.
        /// </summary>
        private static void DoNothing()
        {
        }
    }
}
