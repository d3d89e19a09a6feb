/*
 * Defines an abstract base that holds the fixed settings of one game mode, and a static set of
 * twelve factories that build concrete mode objects from hard-coded numbers and text. The base
 * constructor first asks JPB.QB.YB.MD for a helper built from the difficulty and two medal values,
 * then stores every other argument in a property with a private setter; CC and DC read through
 * that helper. Each factory fills local constants, wraps one flag under JPB.RB.YB in a getter and
 * a setter, and adds a callback that passes a value from the game object to RU together with
 * SU.BB.UB. It then hands all of this to one constructor. The factories keep no state between
 * calls, so each call returns a new object with its own delegates and arrays.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Subclasses must implement AC and may override ZB. All other state comes from the constructor
    /// and cannot be reassigned from outside, because every setter is private.
    /// </summary>
    public abstract class PZB
    {
        /// <summary>
        /// Assigned once in the constructor and readonly after that. CC and DC are
        /// expression-bodied, so each read asks this helper again instead of returning a value
        /// saved at construction.
        /// </summary>
        protected readonly TNB AB;
        public int BC { get; private set; }
        public int CC => AB.ND;
        public int DC => AB.OD;
        public bool EC { get; private set; }
        public int FC { get; private set; }
        public SZB GC { get; private set; }
        public string HC { get; private set; }
        public int IC { get; private set; }
        public int JC { get; private set; }
        public string KC { get; private set; }
        public int LC { get; private set; }

        /// <summary>
        /// The parameter order does not match the order of the stored properties: medalBronze goes
        /// to LC, description to KC and descriptionExtra to HC. Derived classes must pass arguments
        /// by position with care, since several share the same type.
        /// </summary>
        protected PZB(int unlockSinceEpisode, int difficulty, SZB mode, int medalGold,
            int medalSilver, int medalBronze, string description, string descriptionExtra, bool tutorial)
        {
            // Runs before any property is set and depends only on the arguments, so the order of
            // the assignments below does not matter. Only gold and silver reach the helper;
            // medalBronze is stored in LC alone.
            AB = JPB.QB.YB.MD(difficulty, medalGold, medalSilver);
            BC = unlockSinceEpisode;
            FC = difficulty;
            GC = mode;
            HC = descriptionExtra;
            EC = tutorial;
            IC = medalGold;
            JC = medalSilver;
            KC = description;
            LC = medalBronze;
        }

        public abstract GBC AC();

        /// <summary>
        /// The default returns null, so callers must handle a null result unless the subclass
        /// overrides this.
        /// </summary>
        public virtual GBC ZB()
        {
            return null;
        }
    }

    /// <summary>
    /// The factories come in pairs that build the same type: KC and SC build NBC, LC and RC build
    /// TIC, MC and OC build DLC, NC and VC build PDC, PC and TC build ILC, and QC and UC build HFC.
    /// Within each pair the second factory passes harder numbers. LC, MC, NC and PC pass an empty
    /// string as the last argument, while their partners RC, OC, VC and TC pass "2".
    /// </summary>
    public static class QZB
    {
        /// <summary>
        /// The id, name and index arguments are passed straight through to the NBC constructor. The
        /// 90 in timeToPlay matches the 90 seconds named in the first description.
        /// </summary>
        public static NBC KC(int id, string name, int index)
        {
            int timeToPlay = 90;
            int medalGold = 96;
            int medalSilver = 190;
            int medalTimeGold = 10;
            int medalTimeSilver = 10;
            int medalTimeBronze = 20;
            int medalBase = 30;

            int medalBronzeFinal = 0;
            // Reads one flag. The action on the next line sets that same flag to true, so once the
            // action has run this getter returns true until other code clears it. Each factory
            // uses its own flag.
            Func<bool> func = () => JPB.RB.YB.NB;
            Action actionB = () => JPB.RB.YB.NB = true;
            // Reports game.CC to RU.AB along with SU.BB.UB. The lambda captures no locals, so its
            // effect depends only on the game passed in when it is called.
            Action<MIC> actionC = game =>
            {
                RU.AB(SU.BB.UB, game.CC);
            };
            // Each ECC pairs a local medal value with a text. The embedded \n characters put line
            // breaks into the text at fixed points.
            ECC[] modeDescriptions = {
                new ECC(medalGold, "Practise your ball placement and improve your accuracy by returning the ball into as many\nzones as you can in 90 seconds."),
                new ECC(medalSilver, "Wiff Waff starts off friendly but try to keep up as he makes you work for your medal!")
            };

            // The first five arguments are positional ints: time gold, silver, bronze, base, then
            // play time. Swapping any two of them would still compile, because they share the int
            // type.
            return new NBC(medalTimeGold, medalTimeSilver, medalTimeBronze, medalBase, timeToPlay,
                id, medalBronzeFinal, func, actionB, modeDescriptions, name, index, actionC);
        }

        public static TIC LC(int id, string name, int index)
        {
            int timeToPlay = 90;
            int medalGold = 96;
            int medalSilver = 160;
            int medalTimeGold = 10;
            int medalTimeSilver = 15;
            int medalTimeBronze = 27;
            int medalBase = 37;

            // RC, the other TIC factory, starts with 7 balls instead of 4.
            int ballsNumberAtStart = 4;
            int medalBronzeFinal = 0;
            Func<bool> func = () => JPB.RB.YB.WB;
            Action actionB = () => JPB.RB.YB.WB = true;
            // Passes game.DC to RU.KB. RC passes the same game value to RU.LB, so the two TIC
            // modes report to separate RU members.
            Action<QHC> actionC = game =>
            {
                RU.KB(SU.BB.UB, game.DC);
            };
            ECC[] modeDescriptions = {
                new ECC(medalGold, "Possibly the world's first combination of table tennis and bowling!"),
                new ECC(medalSilver, "Knock down as many skittles as you can in 90 seconds. Medals are awarded based on how many you can topple!")
            };

            // Unlike the NBC constructor, the TIC constructor takes a trailing string, which is
            // empty here.
            return new TIC(medalTimeGold, medalTimeSilver, medalTimeBronze, medalBase, timeToPlay,
                id, ballsNumberAtStart, medalBronzeFinal, func, actionB, modeDescriptions, name,
                index, actionC, "");
        }

        public static DLC MC(int id, string name, int index)
        {
            int timeToPlay = 90;
            int medalGold = 96;
            int medalSilver = 164;
            int medalError = 0;
            int medalTimeGold = 10;
            int medalTimeSilver = 20;
            int medalTimeBronze = 30;
            int medalBase = 40;
            // medalError and this multiplier are both zero here. OC fills the same DLC slots with
            // 10 and 2f.
            float medalTimeMultiplier = 0f;

            // CLC is built with 0.6f. OC passes an LHC built with 0.35f to the same constructor
            // parameter, so that DLC parameter accepts both types.
            CLC ytc = new CLC(0.6f);
            // Becomes 4 in OC. In the DLC call it sits between id and ytc.
            int medalBronzeFinal = 1;
            Func<bool> func = () => JPB.RB.YB.UB;
            Action actionB = () => JPB.RB.YB.UB = true;
            Action<ELC> actionC = game =>
            {
                RU.IB(SU.BB.UB, game.DC);
            };
            ECC[] modeDescriptions = {
                new ECC(medalGold, "Rallying! It's pretty important. Make as many successful returns as you can in 90 seconds."),
                new ECC(medalSilver, "Medals are awarded based on how many you can make. But watch out - your opponent will try his hardest to put the ball past you!")
            };

            return new DLC(medalTimeGold, medalTimeSilver, medalTimeBronze, medalBase, timeToPlay,
                id, medalBronzeFinal, ytc, medalTimeMultiplier, medalError, func, actionB,
                modeDescriptions, name, index, actionC, "");
        }

        public static PDC NC(int id, string name, int index)
        {
            int timeToPlay = 90;
            int medalGold = 94;
            int medalSilver = 160;
            // Takes the slot between id and func in the PDC call. VC passes 101 there.
            int medalHouse = 100;
            int medalTimeGold = 50;
            int medalTimeSilver = 8;
            int medalTimeBronze = 12;
            int medalBase = 16;

            // Each PDC factory pairs a separate flag with its own RU member: NC uses RB with
            // RU.GB, and VC uses SB with RU.HB.
            Func<bool> func = () => JPB.RB.YB.RB;
            Action actionB = () => JPB.RB.YB.RB = true;
            Action<LEC> actionC = game =>
            {
                RU.GB(SU.BB.UB, game.EC);
            };
            ECC[] modeDescriptions = {
                new ECC(medalGold, "Serve as many balls into the little house as you\ncan in 90 seconds. Watch out for the little dudes!"),
                new ECC(medalSilver, "Use your advanced serve (double-tap) to add direction and spin. Medals are awarded based\non how many houses you can enter.")
            };

            return new PDC(medalTimeGold, medalTimeSilver, medalTimeBronze, medalBase, timeToPlay,
                id, medalHouse, func, actionB, modeDescriptions, name, index, actionC, "");
        }

        public static DLC OC(int id, string name, int index)
        {
            int timeToPlay = 90;
            int medalGold = 86;
            int medalSilver = 176;
            int medalTimeGold = 5;
            int medalTimeSilver = 30;
            int medalTimeBronze = 50;
            int medalBase = 70;
            int medalError = 10;
            float medalTimeMultiplier = 2f;

            // OC is the only DLC factory that sends a non-empty value in this last string slot.
            string medalTimeCustomFinal = "2";
            LHC ytc = new LHC(0.35f);
            int medalBronzeFinal = 4;
            Func<bool> func = () => JPB.RB.YB.VB;
            Action actionB = () => JPB.RB.YB.VB = true;
            Action<ELC> actionC = game =>
            {
                RU.JB(SU.BB.UB, game.DC);
            };
            ECC[] modeDescriptions = {
                new ECC(medalGold, "Your opponent's been practicing all week.\nHe's fast, alert and has some mean spin.\nCan you keep a rally going?"),
                new ECC(medalSilver, "We're asking a lot more for medals this time - possibly too much. Look out for time bonuses\nand you might get a medal. Probably not gold.")
            };

            return new DLC(medalTimeGold, medalTimeSilver, medalTimeBronze, medalBase, timeToPlay,
                id, medalBronzeFinal, ytc, medalTimeMultiplier, medalError, func, actionB,
                modeDescriptions, name, index, actionC, medalTimeCustomFinal);
        }

        public static ILC PC(int id, string name, int index)
        {
            int timeToPlay = 90;
            int medalGold = 84;
            int medalSilver = 174;
            int medalTimeGold = 10;
            int medalTimeSilver = 15;
            int medalTimeBronze = 10;
            int medalBase = 5;

            // TC passes true for this same ILC argument.
            bool isStartingWithGoldMedal = false;
            int medalBronzeFinal = 5;
            Func<bool> func = () => JPB.RB.YB.YB;
            Action actionB = () => JPB.RB.YB.YB = true;
            // Unlike the other callbacks, this one reads game.UB and passes it to RU.MB.
            Action<UKC> actionC = game =>
            {
                RU.MB(SU.BB.UB, game.UB);
            };
            ECC[] modeDescriptions = {
                    new ECC(medalGold, "Squares is a 90 second game of survival.\nJust keep the rally going by returning the ball\nonto the small square table opposite."),
                    new ECC(medalSilver, "We start you off with a gold medal!\nBut we'll take medals away the more faults you make. Try to hang onto the bronze at least.")
                };

            return new ILC(medalTimeGold, medalTimeSilver, medalTimeBronze, medalBase, timeToPlay,
                id, medalBronzeFinal, func, actionB, modeDescriptions,
                name, index, isStartingWithGoldMedal, actionC, "");
        }

        public static HFC QC(int id, string name, int index)
        {
            int timeToPlay = 90;
            int medalGold = 96;
            int medalSilver = 190;
            // A new array is created on each call, so changes made through one returned HFC cannot
            // reach objects built by other calls.
            int[] scoreMatrix = { 300, 200, 100 };
            // inner, middle and outer are passed in that order, right after scoreMatrix. UC raises
            // them to 10000, 20000 and 30000.
            int inner = 3000;
            int middle = 9000;
            int outer = 15000;
            int towerValueLimit = 102;
            // Built from 0.65f and 0.45f. UC passes 0.55f and 0.35f instead.
            MD towerSizeMatrix = new MD(0.65f, 0.45f);
            float towerValueRadiusOffset = 0.7f;

            Func<bool> func = () => JPB.RB.YB.PB;
            Action actionB = () => JPB.RB.YB.PB = true;
            // Makes two RU calls in order, first CB with game.NC, then DB with game.JC. UC has the
            // same shape but uses EB and FB.
            Action<NFC> actionC = game =>
            {
                RU.CB(SU.BB.UB, game.NC);
                RU.DB(SU.BB.UB, game.JC);
            };
            ECC[] modeDescriptions = {
                    new ECC(medalGold,
                        "Nothing beats the old half table for a bit of solo\npractice, but let's spice things up with some\ntarget rings!"),
                    new ECC(medalSilver,
                        "We're asking a lot for medals, but get some back-to-back hits and you might make bronze!")
                };

            // The three trailing nulls fill the nullable float parameters. UC sets these to 3.5f,
            // 3.7f and 3.9f.
            return new HFC(scoreMatrix, inner, middle, outer, timeToPlay, id,
                towerValueLimit, towerValueRadiusOffset, towerSizeMatrix, func, actionB,
                modeDescriptions, name, index, actionC, null, null, null);
        }

        public static TIC RC(int id, string name, int index)
        {
            int timeToPlay = 90;
            int medalGold = 96;
            int medalSilver = 190;
            int medalTimeGold = 10;
            int medalTimeSilver = 32;
            int medalTimeBronze = 40;
            int medalBase = 52;

            // 7 balls here against 4 in LC, and medalBronzeFinal rises from 0 to 14.
            int ballsNumberAtStart = 7;
            int medalBronzeFinal = 14;
            Func<bool> func = () => JPB.RB.YB.XB;
            Action actionB = () => JPB.RB.YB.XB = true;
            string medalTimeCustomFinal = "2";
            Action<QHC> actionC = game =>
            {
                RU.LB(SU.BB.UB, game.DC);
            };
            ECC[] modeDescriptions = {
                new ECC(medalGold,
                    "Wiff Waff's been turned up to 11. He's firing balls like crazy and dropping skittles in some really awkward places (yep, he's the one who drops them)."
                ),
                new ECC(medalSilver,
                    "Knock them all down for gold. Anything less and we'll know you didn't try hard enough.")
            };

            return new TIC(medalTimeGold, medalTimeSilver, medalTimeBronze, medalBase, timeToPlay,
                id, ballsNumberAtStart, medalBronzeFinal, func, actionB, modeDescriptions, name,
                index, actionC, medalTimeCustomFinal);
        }

        public static NBC SC(int id, string name, int index)
        {
            // Ten against 90 in KC, the other NBC factory, even though both pass the same local
            // medalGold and medalSilver values to their ECC entries.
            int timeToPlay = 10;
            int medalGold = 96;
            int medalSilver = 190;
            int medalTimeGold = 10;
            int medalTimeSilver = 30;
            int medalTimeBronze = 50;
            int medalBase = 70;

            int medalBronzeFinal = 5;
            Func<bool> func = () => JPB.RB.YB.OB;
            Action actionB = () => JPB.RB.YB.OB = true;
            Action<MIC> actionC = game =>
            {
                // Uses RU.BB, while KC uses RU.AB for the same game.CC value.
                RU.BB(SU.BB.UB, game.CC);
            };
            ECC[] modeDescriptions = {
                new ECC(medalGold,
                    "So you think you're pretty accurate, eh? You must be doing something right to get this far, but now let's really test you."
                ),
                new ECC(medalSilver,
                    "The targets are smaller, Wiff Waff's meaner and time is definitely not on your side!")
            };

            return new NBC(medalTimeGold, medalTimeSilver, medalTimeBronze, medalBase, timeToPlay,
                id, medalBronzeFinal, func, actionB, modeDescriptions,
                name, index, actionC);
        }

        public static ILC TC(int id, string name, int index)
        {
            // The 999 matches the number of seconds named in the second description below.
            int timeToPlay = 999;
            int medalGold = 96;
            int medalSilver = 162;
            int medalTimeGold = 10;
            int medalTimeSilver = 15;
            int medalTimeBronze = 10;
            int medalBase = 5;

            // Starts at gold here, while PC passes false.
            bool isStartingWithGoldMedal = true;
            int medalBronzeFinal = 6;
            Func<bool> func = () => JPB.RB.YB.ZB;
            Action actionB = () => JPB.RB.YB.ZB = true;
            string medalTimeCustomFinal = "2";
            Action<UKC> actionC = game =>
            {
                RU.NB(SU.BB.UB, game.UB);
            };
            ECC[] modeDescriptions = {
                new ECC(medalGold,
                    "The Squares are back. Your opponent's quicker, his shots are faster and he doesn't like you much."),
                new ECC(medalSilver,
                    "We still start you off with a gold medal, but can you really keep it for 999 seconds? Win time bonuses and you might hang on to the bronze!")
            };

            return new ILC(medalTimeGold, medalTimeSilver, medalTimeBronze, medalBase, timeToPlay,
                id, medalBronzeFinal, func, actionB, modeDescriptions,
                name, index, isStartingWithGoldMedal, actionC, medalTimeCustomFinal);
        }

        public static HFC UC(int id, string name, int index)
        {
            int timeToPlay = 90;
            int medalGold = 94;
            int medalSilver = 163;
            int[] scoreMatrix = { 300, 200, 100 };
            int inner = 10000;
            int middle = 20000;
            int outer = 30000;
            int towerValueLimit = 103;
            MD towerSizeMatrix = new MD(0.55f, 0.35f);
            float towerValueRadiusOffset = 0.7f;
            // Declared nullable to fit the HFC parameters that QC fills with null. Here all three
            // get values that step up by 0.2 each.
            float? wiffWaffBallFrequency1 = 3.5f;
            float? wiffWaffBallFrequency2 = 3.7f;
            float? wiffWaffBallFrequency3 = 3.9f;

            Func<bool> func = () => JPB.RB.YB.QB;
            Action actionB = () => JPB.RB.YB.QB = true;
            Action<NFC> actionC = game =>
            {
                RU.EB(SU.BB.UB, game.NC);
                RU.FB(SU.BB.UB, game.JC);
            };
            ECC[] modeDescriptions = {
                    new ECC(medalGold, "Half Table's back and the rings aren't quite\nas predictable as they were before."),
                    new ECC(medalSilver,
                        "We're asking even more for medals this time.\nBack-to-back hits are still key. But watchout!\nThose rings won't hang around like last time.")
                };

            return new HFC(scoreMatrix, inner, middle, outer, timeToPlay, id,
                towerValueLimit, towerValueRadiusOffset, towerSizeMatrix, func, actionB,
                modeDescriptions, name, index, actionC, wiffWaffBallFrequency1,
                wiffWaffBallFrequency2, wiffWaffBallFrequency3);
        }

        public static PDC VC(int id, string name, int index)
        {
            // 30 against 90 in NC. medalHouse also moves from 100 to 101, and medalTimeGold from
            // 50 to 100.
            int timeToPlay = 30;
            int medalGold = 96;
            int medalSilver = 190;
            int medalHouse = 101;
            int medalTimeGold = 100;
            int medalTimeSilver = 10;
            int medalTimeBronze = 15;
            int medalBase = 20;

            Func<bool> func = () => JPB.RB.YB.SB;
            Action actionB = () => JPB.RB.YB.SB = true;
            string medalTimeCustomFinal = "2";
            Action<LEC> actionC = game =>
            {
                RU.HB(SU.BB.UB, game.EC);
            };
            ECC[] modeDescriptions = {
                    new ECC(medalGold,
                        "So you already beat the Little House?\nWell now time's not on your side and the little dudes aren't quite so forgiving."),
                    new ECC(medalSilver,
                        "Medals are still awarded for houses hit, but you'll need to win a lot of time to get gold. Good luck!")
                };

            // Adds "2" as the trailing string, where NC passes an empty string.
            return new PDC(medalTimeGold, medalTimeSilver, medalTimeBronze, medalBase, timeToPlay,
                id, medalHouse, func, actionB, modeDescriptions, name,
                index, actionC, medalTimeCustomFinal);
        }
    }
}
