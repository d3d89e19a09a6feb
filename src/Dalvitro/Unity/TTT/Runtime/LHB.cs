/*
 * Routes screen changes, grouped tracking calls and tagged values from across the game to one
 * shared RZ instance, which the static constructor creates once through OD.DB<RZ>(). Nearly every
 * public entry point wraps its work in try/catch and sends any exception to CB. CB forwards it to
 * AB.OB and falls back to TL.IB if that also throws, so these failures stay inside LHB. IHB's
 * nested classes each fix one group name and funnel into AB.NB through IHB.FC. JHB sets a HIB
 * value through AB.MB and returns an IIB, which callers dispose with using around one tracking
 * call. KHB sets FIB values through AB.LB, and neither KHB nor JHB catches, so an exception from
 * AB.LB or AB.MB reaches their caller.
 */
using System;
using Lanrimex.Unity;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class LHB
    {
        /// <summary>
        /// Every method in this file calls this one instance; it is set once in the static
        /// constructor and, being readonly, never reassigned.
        /// </summary>
        private static readonly RZ AB;

        /// <summary>
        /// Runs once before LHB is first used; if OD.DB&lt;RZ&gt;() throws, the runtime wraps it in
        /// a TypeInitializationException, and every later use of LHB fails with that exception.
        /// </summary>
        static LHB()
        {
            AB = OD.DB<RZ>();
        }

        /// <summary>
        /// Calls AB.KB with no arguments; a failure goes through CB like the other entry points.
        /// </summary>
        public static void BB()
        {
            try
            {
                AB.KB();
            }
            catch (Exception a)
            {
                CB(a);
            }
        }

        /// <summary>
        /// Every catch in this file, and those in MHB, end up here. If AB.OB itself throws, the
        /// second exception goes to TL.IB instead of back into CB, so an OB that keeps failing
        /// cannot recurse without end; in that case only the second exception is passed on and a is
        /// dropped.
        /// </summary>
        public static void CB(Exception a)
        {
            try
            {
                AB.OB(a);
            }
            catch (Exception b)
            {
                TL.IB(b);
            }
        }

        /// <summary>
        /// Same shape as CB, but it passes the exception to AB.PB, and its own failure goes to
        /// TL.IB rather than to CB.
        /// </summary>
        [RF]
        public static void DB(Exception a)
        {
            try
            {
                AB.PB(a);
            }
            catch (Exception b)
            {
                TL.IB(b);
            }
        }

        /// <summary>
        /// Uses the runtime type of the object, so the screen is matched by its exact class.
        /// </summary>
        public static void EB(ECB a)
        {
            EB(a.GetType());
        }

        /// <summary>
        /// Maps a screen type to the name passed to AB.QB by exact Type equality, so a subclass of
        /// a listed type does not match and falls through to the TL.JB message. For some screens
        /// KHB.EB stores a section name first, and it can differ from the screen name: HSB stores
        /// "Quick Game" but reports "Quick Game Setup", and SSB and RTB both store "Tutorial".
        /// Screens without a KHB.EB call, such as the Options sub-pages, leave the last stored
        /// section unchanged.
        /// </summary>
        public static void EB(Type a)
        {
            try
            {
                // The nested else blocks only group the checks; each type is tested once, in
                // order, and the first match wins.
                if (a == typeof (CJB))
                {
                    // KHB.EB runs before AB.QB, so the section value is already set when the
                    // screen name is passed.
                    KHB.EB("Arcade");
                    AB.QB("Arcade");
                }
                else
                {
                    if (a == typeof (LOC))
                    {
                        AB.QB("Bat Selector");
                    }
                    else if (a == typeof (ASC))
                    {
                        KHB.EB("Career");
                        AB.QB("Career");
                    }
                    else
                    {
                        if (a == typeof (NNC))
                        {
                            AB.QB("Career Progress");
                        }
                        else if (a == typeof (CLD))
                        {
                            KHB.EB("Main Menu");
                            AB.QB("Main Menu");
                        }
                        else if (a == typeof (GCB))
                        {
                            KHB.EB("Multiplayer");
                            AB.QB("Multiplayer");
                        }
                        else if (a == typeof (NSC))
                        {
                            KHB.EB("Options");
                            AB.QB("Options");
                        }
                        else
                        {
                            if (a == typeof (XNC))
                            {
                                AB.QB("Options - Audio");
                            }
                            else if (a == typeof (YNC))
                            {
                                AB.QB("Options - Controls");
                            }
                            else if (a == typeof (QSC))
                            {
                                AB.QB("Options - Credits");
                            }
                            else if (a == typeof (SSC))
                            {
                                AB.QB("Options - Profile");
                            }
                            else
                            {
                                if (a == typeof (HSB))
                                {
                                    KHB.EB("Quick Game");
                                    AB.QB("Quick Game Setup");
                                }
                                else if (a == typeof (KLC))
                                {
                                    AB.QB("Times Up");
                                }
                                else if (a == typeof (MRC))
                                {
                                    AB.QB("Trophies");
                                }
                                else if (a == typeof (SSB))
                                {
                                    KHB.EB("Tutorial");
                                    AB.QB("Tutorial - Arcade");
                                }
                                else
                                {
                                    if (a == typeof (RTB))
                                    {
                                        KHB.EB("Tutorial");
                                        AB.QB("Tutorial - Main Menu");
                                    }
                                    else
                                    {
                                        // Unlisted types end up here: only a message is written
                                        // and AB.QB is not called, so each new screen class needs
                                        // its own branch above.
                                        TL.JB(@"Missing screen type for tracking: " + ID.AB(a));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception b)
            {
                // This catch also covers exceptions from KHB.EB, because KHB has no catch of its
                // own.
                CB(b);
            }
        }

        /// <summary>
        /// Takes a screen name directly and skips both the type table and KHB.EB.
        /// </summary>
        public static void EB(string a)
        {
            try
            {
                AB.QB(a);
            }
            catch (Exception b)
            {
                CB(b);
            }
        }

        /// <summary>
        /// Passes its five inputs to AB.RB with an empty string inserted as the second argument; a,
        /// b, d, e and f keep their order around it.
        /// </summary>
        public static void FB(string a, decimal b, string d, string e, string f)
        {
            try
            {
                AB.RB(a, "", b, d, e, f);
            }
            catch (Exception g)
            {
                CB(g);
            }
        }

        /// <summary>
        /// Groups the tracking calls by a fixed first argument: each nested class chooses one group
        /// name and sends an action, a label and an optional number through FC.
        /// </summary>
        public static class IHB
        {
            private static string AB;

            private static string BB;

            private static string CB;

            private static string DB;

            private static string EB;

            private static string FB;

            private static string GB;

            private static string HB;

            private static string IB;

            private static string JB;

            private static string KB;

            private static string LB;

            private static string MB;

            private static string NB;

            private static string OB;

            private static string PB;

            private static string QB;

            private static string RB;

            private static string SB;

            private static string TB;

            private static string UB;

            private static string VB;

            private static string WB;

            private static string XB;

            private static string YB;

            private static string ZB;

            private static string AC;

            private static string BC;

            private static string CC;

            private static string DC;

            private static string EC;

            /// <summary>
            /// Every nested class ends up here. FC has no catch, so each caller wraps it and sends
            /// failures to LHB.CB. The outer field must be written as LHB.AB because IHB's own
            /// string field AB hides it inside this class.
            /// </summary>
            private static void FC(string a, string b, string d, uint? e = null)
            {
                LHB.AB.NB(a, b, d, e);
            }

            /// <summary>
            /// Group "VoiceChat"; both public methods send only an action, leaving the label empty
            /// and the number null.
            /// </summary>
            public static class RGB
            {
                public static void AB()
                {
                    try
                    {
                        // CB here is RGB's own private helper, not LHB.CB; the outer handler is
                        // written out in full as LHB.CB in the catch.
                        CB("Connect");
                    }
                    catch (Exception a)
                    {
                        LHB.CB(a);
                    }
                }

                public static void BB()
                {
                    try
                    {
                        CB("Start");
                    }
                    catch (Exception a)
                    {
                        LHB.CB(a);
                    }
                }

                /// <summary>
                /// The defaults supply an empty label and a null number when only the action is
                /// given.
                /// </summary>
                private static void CB(string a, string b = "", uint? c = null)
                {
                    try
                    {
                        FC("VoiceChat", a, b, c);
                    }
                    catch (Exception d)
                    {
                        LHB.CB(d);
                    }
                }
            }

            /// <summary>
            /// Group "Replay" with the actions Complete, Start and Stop; the public methods have no
            /// catch because DB already catches.
            /// </summary>
            public static class SGB
            {
                public static void AB()
                {
                    DB("Complete");
                }

                public static void BB()
                {
                    DB("Start");
                }

                public static void CB()
                {
                    DB("Stop");
                }

                private static void DB(string a, string b = "", uint? c = null)
                {
                    try
                    {
                        FC("Replay", a, b, c);
                    }
                    catch (Exception d)
                    {
                        LHB.CB(d);
                    }
                }
            }

            /// <summary>
            /// Group "Game Center"; every call uses the action "Display", a fixed label and the
            /// number 1.
            /// </summary>
            public static class TGB
            {
                public static void AB()
                {
                    DB("Display", "Achievements", 1u);
                }

                public static void BB()
                {
                    DB("Display", "Leaderboards", 1u);
                }

                public static void CB()
                {
                    DB("Display", "Not Signed In", 1u);
                }

                private static void DB(string a, string b, uint? c = null)
                {
                    try
                    {
                        FC("Game Center", a, b, c);
                    }
                    catch (Exception d)
                    {
                        LHB.CB(d);
                    }
                }
            }

            /// <summary>
            /// Group "Boost" with a single action, Refill.
            /// </summary>
            public static class UGB
            {
                private static string AB;

                public static void BB()
                {
                    CB("Refill");
                }

                private static void CB(string a, string b = "", uint? c = null)
                {
                    try
                    {
                        FC("Boost", a, b, c);
                    }
                    catch (Exception d)
                    {
                        LHB.CB(d);
                    }
                }
            }

            /// <summary>
            /// Group "Locked Items". The custom numeric format copies its letters literally, so
            /// AB(7) sends the label "Bat 07" and AB(12) sends "Bat 12"; values above 99 keep all
            /// their digits, as in "Bat 100".
            /// </summary>
            public static class VGB
            {
                public static void AB(int a)
                {
                    EB("Select", a.ToString("Bat 00"), 1u);
                }

                /// <summary>
                /// JHB.CB sets a HIB value from the index before the tracking call, and its IIB is
                /// disposed as soon as EB returns. JHB.CB sits outside EB's catch, so an exception
                /// thrown there reaches the caller.
                /// </summary>
                public static void BB(int a)
                {
                    using (LHB.JHB.CB(a))
                    {
                        EB("Unlock", a.ToString("Bat 00"), 1u);
                    }
                }

                /// <summary>
                /// Same pattern for events: CB(3) sends "Unlock" with the label "Event 03" and uses
                /// JHB.DB for the tagged value.
                /// </summary>
                public static void CB(int a)
                {
                    using (LHB.JHB.DB(a))
                    {
                        EB("Unlock", a.ToString("Event 00"), 1u);
                    }
                }

                /// <summary>
                /// Same pattern for trophies: DB(2) sends "Unlock" with "Trophy 02" and uses
                /// JHB.EB.
                /// </summary>
                public static void DB(int a)
                {
                    using (LHB.JHB.EB(a))
                    {
                        EB("Unlock", a.ToString("Trophy 00"), 1u);
                    }
                }

                private static void EB(string a, string b = "", uint? c = null)
                {
                    try
                    {
                        FC("Locked Items", a, b, c);
                    }
                    catch (Exception d)
                    {
                        LHB.CB(d);
                    }
                }
            }

            /// <summary>
            /// Group "Multiplayer". The end-of-match methods share the action "Complete" and differ
            /// only in the lowercase label: abandoned, completed, disqualified or forfeited.
            /// </summary>
            public static class WGB
            {
                /// <summary>
                /// Each public method has its own try/catch even though IB also catches, so a
                /// failure while building the arguments also goes to LHB.CB.
                /// </summary>
                public static void AB()
                {
                    try
                    {
                        IB("Complete", "abandoned");
                    }
                    catch (Exception a)
                    {
                        LHB.CB(a);
                    }
                }

                public static void BB()
                {
                    try
                    {
                        IB("Complete", "completed");
                    }
                    catch (Exception a)
                    {
                        LHB.CB(a);
                    }
                }

                public static void CB()
                {
                    try
                    {
                        IB("Complete", "disqualified");
                    }
                    catch (Exception a)
                    {
                        LHB.CB(a);
                    }
                }

                public static void DB(string a)
                {
                    try
                    {
                        IB("Extra Time", a);
                    }
                    catch (Exception b)
                    {
                        LHB.CB(b);
                    }
                }

                public static void EB()
                {
                    try
                    {
                        IB("Complete", "forfeited");
                    }
                    catch (Exception a)
                    {
                        LHB.CB(a);
                    }
                }

                public static void FB()
                {
                    try
                    {
                        // Only the action is passed; the label defaults to empty and the number to
                        // null.
                        IB("Respond to Invite");
                    }
                    catch (Exception a)
                    {
                        LHB.CB(a);
                    }
                }

                /// <summary>
                /// GB(4) sends "Select" with the label "Skin 04" and the number 1.
                /// </summary>
                public static void GB(ushort a)
                {
                    try
                    {
                        IB("Select", a.ToString("Skin 00"), 1u);
                    }
                    catch (Exception b)
                    {
                        LHB.CB(b);
                    }
                }

                public static void HB(string a)
                {
                    try
                    {
                        IB("Start", a);
                    }
                    catch (Exception b)
                    {
                        LHB.CB(b);
                    }
                }

                private static void IB(string a, string b = "", uint? c = null)
                {
                    try
                    {
                        FC("Multiplayer", a, b, c);
                    }
                    catch (Exception d)
                    {
                        LHB.CB(d);
                    }
                }
            }

            /// <summary>
            /// Group "Point of Sale". The public argument becomes the label and the method chooses
            /// the action, so FB("x") ends up as FC("Point of Sale", "Success", "x", 1).
            /// </summary>
            public static class XGB
            {
                public static void AB(string a)
                {
                    GB(a, "Agree");
                }

                public static void BB(string a)
                {
                    GB(a, "Cancel");
                }

                public static void CB(string a)
                {
                    GB(a, "Decline");
                }

                public static void DB(string a)
                {
                    GB(a, "Fail");
                }

                public static void EB(string a)
                {
                    GB(a, "Restore");
                }

                public static void FB(string a)
                {
                    GB(a, "Success");
                }

                /// <summary>
                /// Swaps the order: the outcome b becomes the action and the item a becomes the
                /// label handed to HB.
                /// </summary>
                private static void GB(string a, string b)
                {
                    try
                    {
                        HB(b, a, 1u);
                    }
                    catch (Exception d)
                    {
                        LHB.CB(d);
                    }
                }

                /// <summary>
                /// HB has no catch of its own; the try in GB covers it.
                /// </summary>
                private static void HB(string a, string b, uint? c = null)
                {
                    FC("Point of Sale", a, b, c);
                }
            }

            /// <summary>
            /// Group "Event".
            /// </summary>
            public static class YGB
            {
                /// <summary>
                /// Turns a finishing position into a label and a HIB value. Position 1 gives "1st"
                /// and 3, 2 gives "2nd" and 2, 3 gives "3rd" and 1, and any other position gives "
                /// other", with a leading space, and 0. The position itself is sent as the number,
                /// so a = 2 leads to JHB.AB(2) and then ("Complete", "2nd", 2).
                /// </summary>
                public static void AB(int a)
                {
                    try
                    {
                        string c;
                        int d;
                        if (a == 1)
                        {
                            c = "1st";
                            d = 3;
                        }
                        else
                        {
                            if (a == 2)
                            {
                                c = "2nd";
                                d = 2;
                            }
                            else
                            {
                                if (a == 3)
                                {
                                    c = "3rd";
                                    d = 1;
                                }
                                else
                                {
                                    c = " other";
                                    d = 0;
                                }
                            }
                        }
                        // The IIB from JHB.AB lives only across the tracking call and is disposed
                        // right after IB returns.
                        using (LHB.JHB.AB(d))
                        {
                            IB("Complete", c, (uint) a);
                        }
                    }
                    catch (Exception b)
                    {
                        LHB.CB(b);
                    }
                }

                /// <summary>
                /// BAD.AB sends nothing, and BB, CB and DB map to Gold, Silver and Bronze. Any
                /// other value still sends "Win", but with an empty label, since text keeps its
                /// initial string.Empty.
                /// </summary>
                public static void BB(BAD a)
                {
                    string text = string.Empty;
                    if (a == BAD.BB)
                    {
                        text = "Gold";
                    }
                    else if (a == BAD.CB)
                    {
                        text = "Silver";
                    }
                    else if (a == BAD.DB)
                    {
                        text = "Bronze";
                    }
                    if (a != BAD.AB)
                    {
                        IB("Win", text, 1u);
                    }
                }

                public static void CB()
                {
                    IB("Quit", "", 1u);
                }

                /// <summary>
                /// Quit and Restart each come in two forms: the direct action (CB, FB) and a
                /// "Request" action whose label is the word itself (DB, GB).
                /// </summary>
                public static void DB()
                {
                    IB("Request", "Quit", 1u);
                }

                public static void EB()
                {
                    IB("Recover", "", 1u);
                }

                public static void FB()
                {
                    IB("Restart", "", 1u);
                }

                public static void GB()
                {
                    IB("Request", "Restart", 1u);
                }

                public static void HB()
                {
                    IB("Start", "", 1u);
                }

                private static void IB(string a, string b = "", uint? c = null)
                {
                    try
                    {
                        FC("Event", a, b, c);
                    }
                    catch (Exception d)
                    {
                        LHB.CB(d);
                    }
                }
            }

            /// <summary>
            /// Group "Operations", with the actions Initial Run, Launch and Unsupported, an empty
            /// label and no number.
            /// </summary>
            public static class ZGB
            {
                public static void AB()
                {
                    DB("Initial Run");
                }

                public static void BB()
                {
                    DB("Launch");
                }

                public static void CB()
                {
                    DB("Unsupported");
                }

                private static void DB(string a, string b = "", uint? c = null)
                {
                    try
                    {
                        FC("Operations", a, b, c);
                    }
                    catch (Exception d)
                    {
                        LHB.CB(d);
                    }
                }
            }

            /// <summary>
            /// Group "Adverts". Each click sends two calls, a general one and one labelled by
            /// index: AB(3) sends ("Click", "Banner Internal", 1) and then ("Click Banner
            /// Internal", "Banner 03", 1). Each call passes through CB's own catch, so if the first
            /// fails the second still runs.
            /// </summary>
            public static class AHB
            {
                public static void AB(int a)
                {
                    CB("Click", "Banner Internal", 1u);
                    CB("Click Banner Internal", a.ToString("Banner 00"), 1u);
                }

                public static void BB(int a)
                {
                    CB("Click", "Interstitial Internal", 1u);
                    CB("Click Interstitial Internal", a.ToString("Interstitial 00"), 1u);
                }

                private static void CB(string a, string b, uint? c = null)
                {
                    try
                    {
                        FC("Adverts", a, b, c);
                    }
                    catch (Exception d)
                    {
                        LHB.CB(d);
                    }
                }
            }

            /// <summary>
            /// Group "Rate Us"; no method here passes a number to EB, so it is always null.
            /// </summary>
            public static class BHB
            {
                public static void AB(string a)
                {
                    EB("Email", a);
                }

                public static void BB(string a)
                {
                    EB("Rate", a);
                }

                public static void CB(string a)
                {
                    EB("Later", a);
                }

                /// <summary>
                /// "Never" carries no detail and sends an empty label.
                /// </summary>
                public static void DB()
                {
                    EB("Never", "");
                }

                private static void EB(string a, string b, uint? c = null)
                {
                    try
                    {
                        FC("Rate Us", a, b, c);
                    }
                    catch (Exception d)
                    {
                        LHB.CB(d);
                    }
                }
            }

            /// <summary>
            /// Group "Match".
            /// </summary>
            public static class CHB
            {
                /// <summary>
                /// Averages the per-index difference between b.FB.DB.HB and b.GB.DB.HB, dividing
                /// each difference by b.IB. The average is set as a HIB value through JHB.BB before
                /// "Complete" is sent with label a. Example: [11, 9] against [7, 11] with b.IB = 11
                /// gives (4/11 + (-2)/11) / 2 ≈ 0.091. The loop length comes from the first array,
                /// so a shorter second array throws IndexOutOfRangeException, which goes to LHB.CB;
                /// an empty first array gives 0f / 0f, which is NaN.
                /// </summary>
                public static void AB(string a, TJD b)
                {
                    try
                    {
                        float num3 = 0f;
                        float num4 = 0f;
                        int[] scores = b.FB.DB.HB;
                        for (int i = 0; i < scores.Length; i++)
                        {
                            int num = b.FB.DB.HB[i];
                            int num2 = b.GB.DB.HB[i];
                            // The cast of b.IB to float keeps the fraction; with integer division,
                            // 4 / 11 would be 0.
                            num3 += (num - num2)/(float) b.IB;
                            num4++;
                        }
                        num3 /= num4;
                        using (LHB.JHB.BB(num3))
                        {
                            LB("Complete", a, 1u);
                        }
                    }
                    catch (Exception c)
                    {
                        LHB.CB(c);
                    }
                }

                /// <summary>
                /// The skip count a is sent as the number, with the fixed label "Fly By".
                /// </summary>
                public static void BB(uint a)
                {
                    LB("Skip", "Fly By", a);
                }

                /// <summary>
                /// Sends "Lose" with the number JB(b, d) = d - b, so b = 5 and d = 11 give 6.
                /// </summary>
                public static void CB(string a, int b, int d)
                {
                    try
                    {
                        LB("Lose", a, JB(b, d));
                    }
                    catch (Exception e)
                    {
                        LHB.CB(e);
                    }
                }

                /// <summary>
                /// Sends "Win" with KB(b, d) = b - d, so b = 11 and d = 7 give 4; the arguments
                /// come in the same order as in CB, but the subtraction is reversed.
                /// </summary>
                public static void DB(string a, int b, int d)
                {
                    try
                    {
                        LB("Win", a, KB(b, d));
                    }
                    catch (Exception e)
                    {
                        LHB.CB(e);
                    }
                }

                public static void EB(uint a)
                {
                    LB("Request", "Quick Tips", a);
                }

                public static void FB()
                {
                    LB("Replay Point", "", 1u);
                }

                public static void GB(string a)
                {
                    LB("Start", a, 1u);
                }

                public static void HB()
                {
                    LB("Sudden Death", "", 1u);
                }

                public static void IB()
                {
                    LB("Tie Break", "", 1u);
                }

                /// <summary>
                /// Expects b to be at least a; the int difference is cast to uint unchecked, so a =
                /// 11 and b = 5 would give 4294967290.
                /// </summary>
                private static uint JB(int a, int b)
                {
                    return (uint) (b - a);
                }

                private static uint KB(int a, int b)
                {
                    return (uint) (a - b);
                }

                private static void LB(string a, string b = "", uint? c = null)
                {
                    try
                    {
                        FC("Match", a, b, c);
                    }
                    catch (Exception d)
                    {
                        LHB.CB(d);
                    }
                }
            }

            /// <summary>
            /// Group "Profile". Float settings are scaled by ten and cast to uint, which drops the
            /// fraction: 0.75 becomes 7 and 1.0 becomes 10.
            /// </summary>
            public static class DHB
            {
                public static void AB(float a)
                {
                    IB("Update", "Ambient", (uint) (a*10f));
                }

                public static void BB(float a)
                {
                    IB("Update", "Ball", (uint) (a*10f));
                }

                /// <summary>
                /// APB.AB gives Western and any other value Penhold; the grip name goes into the
                /// label with the number 1.
                /// </summary>
                public static void CB(APB a)
                {
                    string text = (a == APB.AB) ? "Western" : "Penhold";
                    IB("Update", "Grip - " + text, 1u);
                }

                public static void DB(float a)
                {
                    IB("Update", "Music", (uint) (a*10f));
                }

                public static void EB(uint a)
                {
                    IB("Update", "Name", a);
                }

                /// <summary>
                /// Neutral is chosen when GK.NB(a, 0) returns 0, and it sends the number 0.
                /// Otherwise a negative a goes to "Offset - Left" with GK.AB(a) scaled by ten, and
                /// a positive one to "Offset - Right": 0.35 sends 3.
                /// </summary>
                public static void FB(float a)
                {
                    try
                    {
                        if (GK.NB(a, 0) == 0f)
                        {
                            IB("Update", "Offset - Neutral", 0u);
                        }
                        else
                        {
                            if (a < 0f)
                            {
                                IB("Update", "Offset - Left", (uint) (GK.AB(a)*10f));
                            }
                            else
                            {
                                IB("Update", "Offset - Right", (uint) (a*10f));
                            }
                        }
                    }
                    catch (Exception b)
                    {
                        LHB.CB(b);
                    }
                }

                public static void GB(float a)
                {
                    IB("Update", "Opacity", (uint) (a*10f));
                }

                /// <summary>
                /// ZOB.AB gives Absolute and any other value Relative, sent with the number 1.
                /// </summary>
                public static void HB(ZOB a)
                {
                    string text = (a == ZOB.AB) ? "Absolute" : "Relative";
                    IB("Update", "Touch - " + text, 1u);
                }

                /// <summary>
                /// Unlike the other groups, the label here defaults to null rather than an empty
                /// string; every caller in DHB passes a label, so the default is never used.
                /// </summary>
                private static void IB(string a, string b = null, uint? c = null)
                {
                    try
                    {
                        FC("Profile", a, b, c);
                    }
                    catch (Exception d)
                    {
                        LHB.CB(d);
                    }
                }
            }

            /// <summary>
            /// Group "Security". AB to EB hold the five labels, and each public method pairs one of
            /// them with the action "Fail", "Missing" or "Invalid"; the "Missing" methods also pass
            /// on a number from their caller.
            /// </summary>
            public static class EHB
            {
                private static string AB = @"Career Status Hash";

                private static string BB = @"Cloud Storage Hash";

                private static string CB = @"Game State Device ID";

                private static string DB = @"Game State Hash";

                private static string EB = @"Local Storage Hash";

                public static void FB()
                {
                    OB("Fail", AB);
                }

                public static void GB(uint a)
                {
                    OB("Missing", AB, a);
                }

                public static void HB()
                {
                    OB("Fail", BB);
                }

                public static void IB(uint a)
                {
                    OB("Missing", BB, a);
                }

                public static void JB()
                {
                    OB("Invalid", CB);
                }

                public static void KB()
                {
                    OB("Fail", DB);
                }

                public static void LB(uint a)
                {
                    OB("Missing", DB, a);
                }

                public static void MB()
                {
                    OB("Fail", EB);
                }

                public static void NB(uint a)
                {
                    OB("Missing", EB, a);
                }

                /// <summary>
                /// The label fields are static initialisers, so they are already set before any
                /// method of EHB runs.
                /// </summary>
                private static void OB(string a, string b, uint? c = null)
                {
                    try
                    {
                        FC("Security", a, b, c);
                    }
                    catch (Exception d)
                    {
                        LHB.CB(d);
                    }
                }
            }

            /// <summary>
            /// Group "Quick Game"; only the nested FHB calls AB, always with the action
            /// "Configure".
            /// </summary>
            public static class GHB
            {
                public static class FHB
                {
                    /// <summary>
                    /// The value a is used twice: in the label JK.BB builds from the pattern, and
                    /// as the number.
                    /// </summary>
                    public static void AB(int a)
                    {
                        CB(JK.BB("Best Of {0}", a), (uint) a);
                    }

                    public static void BB(int a)
                    {
                        CB(JK.BB("Speed {0:00}", a), (uint) a);
                    }

                    private static void CB(string a, uint? b = null)
                    {
                        try
                        {
                            // GHB.AB is private to GHB but reachable because FHB is nested inside
                            // it; the GHB qualifier is needed because FHB's own AB would otherwise
                            // be found first.
                            GHB.AB("Configure", a, b);
                        }
                        catch (Exception d)
                        {
                            LHB.CB(d);
                        }
                    }
                }

                private static void AB(string a, string b = null, uint? c = null)
                {
                    try
                    {
                        FC("Quick Game", a, b, c);
                    }
                    catch (Exception d)
                    {
                        LHB.CB(d);
                    }
                }
            }

            /// <summary>
            /// Group "Career"; AB sends the reputation a as the number under the action "Update".
            /// </summary>
            public static class HHB
            {
                public static void AB(int a)
                {
                    BB("Update", "Reputation", (uint) a);
                }

                private static void BB(string a, string b = "", uint? c = null)
                {
                    try
                    {
                        FC("Career", a, b, c);
                    }
                    catch (Exception d)
                    {
                        LHB.CB(d);
                    }
                }
            }
        }

        /// <summary>
        /// Each method sets one HIB slot through AB.MB, with the value as a string, and returns an
        /// IIB for the same slot. Callers dispose that IIB with using after one tracking call. CB
        /// uses HIB.DB and DB uses HIB.CB, so a change must keep the two HIB references inside each
        /// method matching.
        /// </summary>
        public static class JHB
        {
            public static IIB AB(int a)
            {
                LHB.AB.MB(HIB.AB, a.ToString());
                return new IIB(HIB.AB);
            }

            public static IIB BB(float a)
            {
                // float.ToString() follows the current culture, so the decimal separator in this
                // text can vary between devices.
                LHB.AB.MB(HIB.BB, a.ToString());
                return new IIB(HIB.BB);
            }

            public static IIB CB(int a)
            {
                LHB.AB.MB(HIB.DB, a.ToString());
                return new IIB(HIB.DB);
            }

            public static IIB DB(int a)
            {
                LHB.AB.MB(HIB.CB, a.ToString());
                return new IIB(HIB.CB);
            }

            public static IIB EB(int a)
            {
                LHB.AB.MB(HIB.EB, a.ToString());
                return new IIB(HIB.EB);
            }

            /// <summary>
            /// Passes a slot straight to AB.JB without returning an IIB.
            /// </summary>
            public static void FB(HIB a)
            {
                LHB.AB.JB(a);
            }
        }

        /// <summary>
        /// Sets FIB slots through AB.LB; the methods that return UHB hand back one built for the
        /// same slot, while the void methods only set it. Nothing here catches, so an exception
        /// reaches the caller, for example LHB.EB(Type), whose catch then handles it.
        /// </summary>
        public static class KHB
        {
            /// <summary>
            /// The two-digit format turns 5 into "05" and leaves 123 as "123".
            /// </summary>
            public static UHB AB(int a)
            {
                LHB.AB.LB(FIB.HB, a.ToString("00"));
                return new UHB(FIB.HB);
            }

            /// <summary>
            /// SZB.AB, BB and CB map to Club, National and International; any other value keeps
            /// "Unknown".
            /// </summary>
            public static UHB BB(SZB a)
            {
                string value = "Unknown";
                if (a == SZB.AB)
                {
                    value = "Club";
                }
                else
                {
                    if (a == SZB.BB)
                    {
                        value = "National";
                    }
                    else if (a == SZB.CB)
                    {
                        value = "International";
                    }
                }
                LHB.AB.LB(FIB.IB, value);
                return new UHB(FIB.IB);
            }

            public static void CB(string a)
            {
                LHB.AB.LB(FIB.CB, a);
            }

            public static void DB(string a)
            {
                LHB.AB.LB(FIB.DB, a);
            }

            public static void EB(string a)
            {
                LHB.AB.LB(FIB.EB, a);
            }

            public static UHB FB(string a)
            {
                LHB.AB.LB(FIB.FB, a);
                return new UHB(FIB.FB);
            }

            public static UHB GB(string a)
            {
                LHB.AB.LB(FIB.JB, a);
                return new UHB(FIB.JB);
            }

            /// <summary>
            /// HB and IB share FIB.LB: HB writes "Yes" and IB writes an empty string.
            /// </summary>
            public static void HB()
            {
                LHB.AB.LB(FIB.LB, "Yes");
            }

            public static void IB()
            {
                LHB.AB.LB(FIB.LB, string.Empty);
            }

            public static UHB JB(string a)
            {
                LHB.AB.LB(FIB.GB, a);
                return new UHB(FIB.GB);
            }

            public static UHB KB(int a)
            {
                LHB.AB.LB(FIB.KB, a.ToString("00"));
                return new UHB(FIB.KB);
            }

            /// <summary>
            /// GIB.AB and any unlisted value both give an empty string; BB, CB and DB give Single
            /// Player, Local WiFi and Online.
            /// </summary>
            public static UHB LB(GIB a)
            {
                string text;
                switch (a)
                {
                    case GIB.AB:
                        text = "";
                        break;
                    case GIB.BB:
                        text = "Single Player";
                        break;
                    case GIB.CB:
                        text = "Local WiFi";
                        break;
                    case GIB.DB:
                        text = "Online";
                        break;
                    default:
                        text = "";
                        break;
                }
                LHB.AB.LB(FIB.MB, text);
                return new UHB(FIB.MB);
            }

            public static void MB()
            {
                LHB.AB.LB(FIB.BB, "Premium");
            }

            /// <summary>
            /// Passes a slot straight to AB.IB.
            /// </summary>
            public static void NB(FIB a)
            {
                LHB.AB.IB(a);
            }
        }
    }
}
