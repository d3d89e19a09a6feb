/*
 * Builds fixed scene setups as HardcodedData objects, one per static PresetN factory method, and
 * none of these factories reads any input. Each factory creates an instance through the private
 * constructor, which starts it with empty Cards and Props lists and a TimeScale of 1. It then sets
 * Hand, Shift and TargetX, and optionally Deck, Motion, ViewPosition, Flipped and TimeScale. Last,
 * it appends CardData and PropData entries in the order they should appear in the lists. The
 * nested data classes hold the per-object values, and each class whose constructor takes an
 * optional GCC falls back to a new HCC when none is passed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Holds one complete preset. Every property has a private setter, so only the static factories
    /// below can fill an instance. Callers still receive the live Cards and Props lists and can
    /// change them.
    /// </summary>
    public sealed class HardcodedData
    {
        /// <summary>
        /// Starts at 1 in the constructor. Presets 23, 28, 29, 31 to 35, 37 and 40 change it, to
        /// values from 0.5 up to 1.9. Presets 30, 36, 38, 41 and 42 set it to 1 explicitly, which
        /// is the same as the default.
        /// </summary>
        public float TimeScale { get; private set; }
        /// <summary>
        /// Is usually given the same number as Shift.To. Preset7 (-1.67 against -1.27) and Preset12
        /// (-2.25 against -3.3) are the only presets where the two differ.
        /// </summary>
        public float TargetX { get; private set; }
        /// <summary>
        /// Is null in Preset1 through Preset22, because only Preset23 and later assign a DeckData.
        /// Code that reads it must handle the null case.
        /// </summary>
        public DeckData Deck { get; private set; }
        public ShiftData Shift { get; private set; }
        public IList<CardData> Cards { get; private set; }
        public HandData Hand { get; private set; }
        /// <summary>
        /// Is true only in Preset5. In every other preset it keeps the bool default of false.
        /// </summary>
        public bool Flipped { get; private set; }
        public IList<PropData> Props { get; private set; }
        /// <summary>
        /// Is nullable and stays null unless a preset assigns it. Presets 18, 20, 21, 27 and 39 to
        /// 42 set it, and all of them use the same vector (0, 0.848, 3.5).
        /// </summary>
        public Vector3? ViewPosition { get; private set; }
        /// <summary>
        /// Is null unless a preset assigns MotionData.Slow or MotionData.Fast. Only presets 29, 30,
        /// 32, 33, 35 and 37 do so.
        /// </summary>
        public MotionData Motion { get; private set; }
        
        /// <summary>
        /// Is private, so the PresetN methods are the only way to get an instance. Each call
        /// allocates new lists, so a change to one preset's Cards or Props never shows in another
        /// preset.
        /// </summary>
        HardcodedData()
        {
            Cards = new List<CardData>();
            Props = new List<PropData>();
            TimeScale = 1f;
        }

        /// <summary>
        /// Is the simplest setup: a hand at (0, 3.13) with direction 0, zero shift, zero target and
        /// no cards, props or deck. Since no GCC is passed, the hand's Action is a new HCC.
        /// </summary>
        public static HardcodedData Preset1()
        {
            var data = new HardcodedData();
            data.Hand = new HandData(new Vector2(0f, 3.13f), 0f);
            data.Shift = new ShiftData(0f);
            data.TargetX = 0f;
            
            return data;
        }
        
        /// <summary>
        /// Uses the same layout as Preset3 with every x value negated. The hand direction is 340
        /// here and 20 there, and the two add up to 360.
        /// </summary>
        public static HardcodedData Preset2()
        {
            var data = new HardcodedData();
            data.Hand = new HandData(new Vector2(-1.6f, 3f), 340f);
            data.Shift = new ShiftData(-1.33f);
            data.TargetX = -1.5f;
            
            return data;
        }
        
        public static HardcodedData Preset3()
        {
            var data = new HardcodedData();
            data.Hand = new HandData(new Vector2(1.6f, 3f), 20f);
            data.Shift = new ShiftData(1.33f);
            data.TargetX = 1.5f;
            
            return data;
        }

        /// <summary>
        /// Adds two cards side by side at x = -0.4 and 0.4. The second ICC argument is -1 for the
        /// left card and 1 for the right, so the sign follows the side of the card.
        /// </summary>
        public static HardcodedData Preset4()
        {
            var data = new HardcodedData();
            data.Hand = new HandData(new Vector2(0f, 3.15f), 0f);
            data.Shift = new ShiftData(0f);
            data.TargetX = 0f;
            
            var item1 = new CardData(new Vector2(-0.4f, 1.8f), 0f, new ICC(0.6f, -1f));
            var item2 = new CardData(new Vector2(0.4f, 1.8f), 0f, new ICC(0.6f, 1f));
            data.Cards.Add(item1);
            data.Cards.Add(item2);
            
            return data;
        }

        /// <summary>
        /// Mirrors Preset6: the hand x is -1.6 against 1.6, the direction is 337 against 23
        /// (together 360), and the shift is 1.27 against -1.27. This is the only preset that sets
        /// Flipped.
        /// </summary>
        public static HardcodedData Preset5()
        {
            var data = new HardcodedData();
            data.Hand = new HandData(new Vector2(-1.6f, 3.21f), 337f);
            data.Shift = new ShiftData(1.27f);
            data.TargetX = 1.27f;
            data.Flipped = true;
            
            return data;
        }
        
        public static HardcodedData Preset6()
        {
            var data = new HardcodedData();
            data.Hand = new HandData(new Vector2(1.6f, 3.21f), 23f);
            data.Shift = new ShiftData(-1.27f);
            data.TargetX = -1.27f;
            

            return data;
        }

        /// <summary>
        /// Passes no GCC to its single card, so that card's Action is a default HCC. TargetX
        /// (-1.67) is deliberately different from the shift (-1.27) here.
        /// </summary>
        public static HardcodedData Preset7()
        {
            var data = new HardcodedData();
            data.Hand = new HandData(new Vector2(-1.62f, 3.21f), 23f);
            data.Shift = new ShiftData(-1.27f);
            data.TargetX = -1.67f;
            
            var item1 = new CardData(new Vector2(-2f, 2.65f), 0f);
            data.Cards.Add(item1);

            return data;
        }

        public static HardcodedData Preset8()
        {
            var data = new HardcodedData();
            data.Hand = new HandData(new Vector2(0f, 3f), 0f);
            data.Shift = new ShiftData(0f);
            data.TargetX = 0f;
            
            var item1 = new CardData(new Vector2(-0.5f, 1.5f), 0f,new ICC(0.8f, 1f));
            data.Cards.Add(item1);
            
            return data;
        }

        /// <summary>
        /// Adds its cards in list order: (0.53, 3.98) first, then (1.06, 2.09). Code that walks
        /// Cards sees them in that order.
        /// </summary>
        public static HardcodedData Preset9()
        {
            var data = new HardcodedData();
            data.Hand = new HandData(new Vector2(1.61f, 3.12f), 64.4f);
            data.Shift = new ShiftData(-1.17f);
            data.TargetX = -1.17f;
            
            var item1 = new CardData(new Vector2(0.53f, 3.98f), 0f);
            var item2 = new CardData(new Vector2(1.06f, 2.09f), 0f);
            
            data.Cards.Add(item1);
            data.Cards.Add(item2);
            
            return data;
        }

        /// <summary>
        /// Gives both cards the hand's direction of 340 instead of 0. Their ICC arguments differ in
        /// sign and in the third value (0.6 with -1, then -0.6 with -2), and both pass Space.World.
        /// </summary>
        public static HardcodedData Preset10()
        {
            var data = new HardcodedData();
            data.Hand = new HandData(new Vector2(-1.04f, 3.03f), 340f);
            data.Shift = new ShiftData(-1.1f);
            data.TargetX = -1.1f;
            
            var item1 = new CardData(new Vector2(-0.64f, 2.35f), 340f, new ICC(0.8f, 0.6f, -1f, null, Space.World));
            var item2 = new CardData(new Vector2(-0.77f, 2.8f), 340f, new ICC(0.8f, -0.6f, -2f, null, Space.World));
            
            data.Cards.Add(item1);
            data.Cards.Add(item2);
            
            return data;
        }

        public static HardcodedData Preset11()
        {
            var data = new HardcodedData();
            data.Hand = new HandData(new Vector2(0f, 3.12f), 0f);
            data.Shift = new ShiftData(0f);
            data.TargetX = 0f;
            // -0.5 ; 2
            var item1 = new CardData(new Vector2(-0.5f, 2f), 0f,new ICC(0.9f, -1.3f));
            var item2 = new CardData(new Vector2(0.5f, 2f), 0f,new ICC(0.9f, -1.3f));
            var item3 = new CardData(new Vector2(1.5f, 2f), 0f,new ICC(0.9f, -1.3f));
                                              
            data.Cards.Add(item1);
            data.Cards.Add(item2);
            data.Cards.Add(item3);
            
            return data;
        }

        /// <summary>
        /// Is one of only two presets where TargetX does not equal the shift. Here the shift is
        /// -3.3 and TargetX is -2.25.
        /// </summary>
        public static HardcodedData Preset12()
        {
            var data = new HardcodedData();
            data.Hand = new HandData(new Vector2(0.42f, 2.75f), 64.4f);
            data.Shift = new ShiftData(-3.3f);
            data.TargetX = -2.25f;
            
            var item1 = new CardData(new Vector2(-0.14f, 2.3f), 0f, new ICC(0.7f, null, -1f, null, Space.World));
            data.Cards.Add(item1);
            
            return data;
        }

        /// <summary>
        /// Places its two cards symmetric around the hand's x of 1.25: 1.25 - 0.65 = 0.6 and 1.25 +
        /// 0.65 = 1.9. Their second ICC arguments are +1.3 and -1.3.
        /// </summary>
        public static HardcodedData Preset13()
        {
            var data = new HardcodedData();
            data.Hand = new HandData(new Vector2(1.25f, 3.14f), 0f);
            data.Shift = new ShiftData(1.25f);
            data.TargetX = 1.25f;
            
            var item1 = new CardData(new Vector2(0.6f, 2.66f), 0,new ICC(1.3f, 1.3f, null, null, Space.World));
            var item2 = new CardData(new Vector2(1.9f, 2.66f), 0,new ICC(1.3f, -1.3f, -1f, null, Space.World));
            data.Cards.Add(item1);
            data.Cards.Add(item2);
            
            return data;
        }

        public static HardcodedData Preset14()
        {
            var data = new HardcodedData();
            data.Hand = new HandData(new Vector2(-1.6f, 3.21f), 337f);
            data.Shift = new ShiftData(1.27f);
            data.TargetX = 1.27f;
            
            var item1 = new CardData(new Vector2(-1.35f, 1.48f), 337f,new ICC(0.8f, 1f));
            data.Cards.Add(item1);
            
            return data;
        }

        public static HardcodedData Preset15()
        {
            var data = new HardcodedData();
            data.Hand = new HandData(new Vector2(0, 3.3f), 0);
            data.Shift = new ShiftData(0f);
            data.TargetX = 0f;
            
            var item1 = new CardData(new Vector2(-0.9f, 1.48f), 0,new ICC(0.9f, 1.8f));
            var item2 = new CardData(new Vector2(0.9f, 2.48f), 0f,new ICC(0.9f, -1.8f));
                                        
            data.Cards.Add(item1);
            data.Cards.Add(item2);
            
            return data;
        }

        public static HardcodedData Preset16()
        {
            var data = new HardcodedData();
            data.Hand = new HandData(new Vector2(-1.71f, 2.79f), 284f);
            data.Shift = new ShiftData(1.5f);
            data.TargetX = 1.5f;
            
            var item1 = new CardData(new Vector2(0.74f, 2.06f), 0f);
            var item2 = new CardData(new Vector2(0.12f, 2.61f), 0f);
            var item3 = new CardData(new Vector2(-0.55f, 3.06f), 0f);
                                         
            data.Cards.Add(item1);
            data.Cards.Add(item2);
            data.Cards.Add(item3);
            
            return data;
        }

        public static HardcodedData Preset17()
        {
            var data = new HardcodedData();
            data.Hand = new HandData(new Vector2(1.63f, 3.14f), 60.7f);
            data.Shift = new ShiftData(-1.5f);
            data.TargetX = -1.5f;
            
            // Passes default as the second ICC argument. The second card also has its own
            // direction of 50 instead of 0.
            var item1 = new CardData(new Vector2(0, 3f), 0, new ICC(1.2f, default, -2f));
            var item2 = new CardData(new Vector2(1f, 2f), 50f, new ICC(1.2f, default, -2f));
            data.Cards.Add(item1);
            data.Cards.Add(item2);
            
            return data;
        }
        
        /// <summary>
        /// Is the first preset that gives the hand a GCC instead of the default HCC. It also sets
        /// ViewPosition.
        /// </summary>
        public static HardcodedData Preset18()
        {
            var data = new HardcodedData();
            data.Hand = new HandData(new Vector2(-1f, 3f), 0, new ICC(1f, 2f, null, null, Space.World));
            data.Shift = new ShiftData(0f);
            data.TargetX = 0f;
            data.ViewPosition = new Vector3(0f, 0.848f, 3.5f);
            
            return data;
        }
        
        /// <summary>
        /// Uses a negative hand direction of -90. ICC receives default for two of its arguments.
        /// </summary>
        public static HardcodedData Preset19()
        {
            var data = new HardcodedData();
            data.Hand = new HandData(new Vector2(0f, 3f), -90f, new ICC(1.5f, default, default, 180f));
            data.Shift = new ShiftData(0f);
            data.TargetX = 0f;
            
            return data;
        }
        
        public static HardcodedData Preset20()
        {
            var data = new HardcodedData();
            data.Hand = new HandData(new Vector2(-1f, 2f), -90f, new ICC(1.5f, 2f, default, 180f, Space.World));
            data.Shift = new ShiftData(0f);
            data.TargetX = 0f;
            data.ViewPosition = new Vector3(0f, 0.848f, 3.5f);
            
            return data;
        }
        
        /// <summary>
        /// Combines a hand ICC with three cards: one at (0, 1.5) with the default HCC, and a
        /// left/right pair at x = ±0.4 whose ICC arguments are -1 and 1.
        /// </summary>
        public static HardcodedData Preset21()
        {
            var data = new HardcodedData();
            data.Hand = new HandData(new Vector2(-2f, 3f), -90f, new ICC(1.5f, 4f, default, 180f, Space.World));
            data.Shift = new ShiftData(0f);
            data.TargetX = 0f;
            data.ViewPosition = new Vector3(0f, 0.848f, 3.5f);
            
            var item1 = new CardData(new Vector2(0f, 1.5f), 0);
            var item2 = new CardData(new Vector2(-0.4f, 2f), 0,new ICC(0.6f, -1f));
            var item3 = new CardData(new Vector2(0.4f, 2f), 0,new ICC(0.6f, 1));
            data.Cards.Add(item1);
            data.Cards.Add(item2);
            data.Cards.Add(item3);
            
            return data;
        }

        /// <summary>
        /// Steps three plain cards by 0.5 in x while y falls (4.29, 3.86, 3.47). A fourth card has
        /// its own ICC and goes last in the list.
        /// </summary>
        public static HardcodedData Preset22()
        {
            var data = new HardcodedData();
            data.Hand = new HandData(new Vector2(-1.53f, 3.13f), 220f, new ICC(0.8f, null, null, 60f));
            data.Shift = new ShiftData(0.5f);
            data.TargetX = 0.5f;
            
            var item1 = new CardData(new Vector2(-0.5f, 4.29f), 0f);
            var item2 = new CardData(new Vector2(-0f, 3.86f), 0f);
            var item3 = new CardData(new Vector2(0.5f, 3.47f), 0f);
            var item4 = new CardData(new Vector2(0.1f, 2.53f), 0,new ICC(0.8f, -1));
            
            data.Cards.Add(item1);
            data.Cards.Add(item2);
            data.Cards.Add(item3);
            data.Cards.Add(item4);
            
            return data;
        }

        /// <summary>
        /// Is the first preset with a deck. DeckData(9) gets the default offset (0, 0.36, 0), a
        /// null direction and a default HCC. It also runs at half the base time scale.
        /// </summary>
        public static HardcodedData Preset23()
        {
            var data = new HardcodedData();
            data.Deck = new DeckData(9);
            data.Hand = new HandData(new Vector2(0f, 3.47f), 0);
            data.Shift = new ShiftData(0f);
            data.TargetX = 0f;
            data.TimeScale = 0.5f;
            
            var item1 = new CardData(new Vector2(-0.5f, 1f), 0);
            var item2 = new CardData(new Vector2(0.5f, 1f), 0f);
                                        
            data.Cards.Add(item1);
            data.Cards.Add(item2);
            
            return data;
        }
        
        public static HardcodedData Preset24()
        {
            var data = new HardcodedData();
            data.Deck = new DeckData(6);
            data.Hand = new HandData(new Vector2(0f, 3.47f), 0);
            data.Shift = new ShiftData(0f);
            data.TargetX = 0f;
            
            // Mirrors the pair's ICC arguments (-0.3 and 0.3) to match their x positions of -0.25
            // and 0.25.
            var item1 = new CardData(new Vector2(-0.25f, 1f), 0, new ICC(0.5f, -0.3f));
            var item2 = new CardData(new Vector2(0.25f, 1f), 0, new ICC(0.5f, 0.3f));
                                        
            data.Cards.Add(item1);
            data.Cards.Add(item2);
            
            return data;
        }

        public static HardcodedData Preset25()
        {
            var data = new HardcodedData();
            // Sets the deck's offset and direction explicitly, so neither constructor fallback
            // applies.
            data.Deck = new DeckData(9, new Vector3(0.241f, 0.36f, 0.145f), 270f);
            data.Hand = new HandData(new Vector2(1.68f, 2.9f), 70f);
            data.Shift = new ShiftData(-1f);
            data.TargetX = -1f;
            
            var item1 = new CardData(new Vector2(0.97f, 2.8f), 0, new ICC(0.8f, default, -1.3f));
                                        
            data.Cards.Add(item1);
            
            return data;
        }

        public static HardcodedData Preset26()
        {
            var data = new HardcodedData();
            data.Deck = new DeckData(9, new Vector3(0, 0.48f, -0.5f));
            data.Hand = new HandData(new Vector2(-1.25f, 3.14f), 0);
            data.Shift = new ShiftData(0.25f);
            data.TargetX = 0.25f;

            // Lists the nearer card (x = -0.6) before the farther one (x = -1.9) from the hand at
            // x = -1.25. Only the second card passes a third ICC argument (-1).
            var item1 = new CardData(new Vector2(-0.6f, 1.66f), 0, new ICC(1, -1.3f, null, null, Space.World));
            var item2 = new CardData(new Vector2(-1.9f, 1.66f), 0, new ICC(1, 1.3f, -1f, null, Space.World));

            data.Cards.Add(item1);
            data.Cards.Add(item2);

            return data;
        }

        public static HardcodedData Preset27()
        {
            var data = new HardcodedData();
            data.Deck = new DeckData(9);
            data.Hand = new HandData(new Vector2(-1f, 3f), -90f, new ICC(1.5f, 2f, default, 180f, Space.World));
            data.Shift = new ShiftData(0f);
            data.TargetX = 0f;
            data.ViewPosition = new Vector3(0f, 0.848f, 3.5f);

            var item1 = new CardData(new Vector2(0.5f, 2f), 0, new ICC(1.5f, -1f, null, null, Space.World));
            data.Cards.Add(item1);

            return data;
        }

        /// <summary>
        /// Is the first preset to use Props. Each PropData here has a position and direction, and
        /// its Action is a default HCC because no GCC is given. Four cards follow in a row at y =
        /// 0.8, 0.5 apart, with the same ICC arguments.
        /// </summary>
        public static HardcodedData Preset28()
        {
            var data = new HardcodedData();
            data.Deck = new DeckData(9, new Vector3(0.046f, 0.419f, -0.252f));
            data.Hand = new HandData(new Vector2(0f, 3.1f), 40f);
            data.Shift = new ShiftData(0f);
            data.TargetX = 0f;
            data.TimeScale = 1.5f;

            var item1 = new PropData(new Vector2(-1.853f, 2.8f), 120);
            data.Props.Add(item1);

            var item2 = new CardData(new Vector2(-1f, 0.8f), 0, new ICC(0.6f, 1f));
            data.Cards.Add(item2);
            var item3 = new CardData(new Vector2(-0.5f, 0.8f), 0, new ICC(0.6f, 1f));
            data.Cards.Add(item3);
            var item4 = new CardData(new Vector2(0f, 0.8f), 0, new ICC(0.6f, 1f));
            data.Cards.Add(item4);
            var item5 = new CardData(new Vector2(0.5f, 0.8f), 0, new ICC(0.6f, 1f));
            data.Cards.Add(item5);

            return data;
        }

        public static HardcodedData Preset29()
        {
            var data = new HardcodedData();
            data.Deck = new DeckData(9, new Vector3(0.053f, 0.312f, -0.177f), 180f);
            // Assigns a fresh MotionData, because the Slow property builds a new instance and a
            // new MG every time it is read.
            data.Motion = MotionData.Slow;
            data.Hand = new HandData(new Vector2(-1.1f, 1f), 180f);
            data.Shift = new ShiftData(1.3f);
            data.TargetX = 1.3f;
            data.TimeScale = 1.3f;

            var item1 = new PropData(new Vector2(-0.6f, 4.16f), 0f);
            data.Props.Add(item1);

            return data;
        }

        /// <summary>
        /// Shares its deck and hand values with Preset33. The two differ in shift, time scale,
        /// motion and the prop's ICC.
        /// </summary>
        public static HardcodedData Preset30()
        {
            var data = new HardcodedData();
            data.Deck = new DeckData(9, new Vector3(-0.46f, 0.36f, 0f), 90f);
            data.Hand = new HandData(new Vector2(-0.5f, 2f), 250f);
            data.Shift = new ShiftData(-1.5f);
            data.TargetX = -1.5f;
            data.TimeScale = 1f;
            data.Motion = MotionData.Fast;

            var item1 = new PropData(new Vector2(0.76f, 2.9f), 45f);
            data.Props.Add(item1);

            return data;
        }

        public static HardcodedData Preset31()
        {
            var data = new HardcodedData();
            data.Deck = new DeckData(9, new Vector3(-0.35f, 0.36f, 0.0015f), 90f);
            data.Hand = new HandData(new Vector2(-1.2f, 2.8f), 200f, new ICC(1f, default, default, 120f));
            data.Shift = new ShiftData(1.5f);
            data.TargetX = 1.5f;
            data.TimeScale = 1.3f;

            var item2 = new CardData(new Vector2(-0.36f, 1f), 0, new ICC(1, -0.7f));
            data.Cards.Add(item2); 
            var item3 = new CardData(new Vector2(0.36f, 1f), 0, new ICC(1f, 0.7f));
            data.Cards.Add(item3); 
            return data;
        }
        
        /// <summary>
        /// Roughly mirrors Preset29: the hand x is 1.1 against -1.1, the shift is -1.3 against 1.3,
        /// and the prop x is 0.6 against -0.6. This preset also adds one card and uses Fast motion.
        /// </summary>
        public static HardcodedData Preset32()
        {
            var data = new HardcodedData();
            data.Deck = new DeckData(9, new Vector3(0f, 0.36f, 0f), 180f);
            data.Motion = MotionData.Fast;
            data.Hand = new HandData(new Vector2(1.1f, 1f), 180f);
            data.Shift = new ShiftData(-1.3f);
            data.TargetX = -1.3f;
            data.TimeScale = 1.3f;

            var item1 = new PropData(new Vector2(0.6f, 4.16f), 0f);
            data.Props.Add(item1);
            
            var item3 = new CardData(new Vector2(0f, 1f), 0, new ICC(0.6f, -1f));
            data.Cards.Add(item3);

            return data;
        }
        
        public static HardcodedData Preset33()
        {
            var data = new HardcodedData();
            data.Deck = new DeckData(9, new Vector3(-0.46f, 0.36f, 0f), 90f);
            data.Hand = new HandData(new Vector2(-0.5f, 2f), 250f);
            data.Shift = new ShiftData(0.76f);
            data.TargetX = 0.76f;
            data.TimeScale = 1.3f;
            data.Motion = MotionData.Slow;
            
            // Is the only PropData in these presets built with an explicit GCC. The other props
            // use the default HCC.
            var item1 = new PropData(new Vector2(0.76f, 2.9f), 20f, new ICC(1f, default, default, 70));
            data.Props.Add(item1);
            
            return data;
        }
        
        /// <summary>
        /// Sets up three rows of left/right card pairs at x = ±0.3 and y = 2.5, 1.5 and 0.5. The
        /// ICC arguments shrink row by row: first (1, ±1), then (0.7, ±0.7), then (0.5, ±0.4), with
        /// the sign matching the card's side.
        /// </summary>
        public static HardcodedData Preset34()
        {
            var data = new HardcodedData();
            data.Deck = new DeckData(9);
            data.Hand = new HandData(new Vector2(0f, 3f), 0);
            data.Shift = new ShiftData(0f);
            data.TargetX = 0f;
            data.TimeScale = 1.1f;
            
            var item1 = new CardData(new Vector2(-0.3f, 2.5f), 0, new ICC(1, -1f));
            var item2 = new CardData(new Vector2(0.3f, 2.5f), 0, new ICC(1, 1));
            var item3 = new CardData(new Vector2(-0.3f, 1.5f), 0, new ICC(0.7f, -0.7f));
            var item4 = new CardData(new Vector2(0.3f, 1.5f), 0, new ICC(0.7f, 0.7f));
            var item5 = new CardData(new Vector2(-0.3f, 0.5f), 0, new ICC(0.5f, -0.4f));
            var item6 = new CardData(new Vector2(0.3f, 0.5f), 0, new ICC(0.5f, 0.4f));
            data.Cards.Add(item1);
            data.Cards.Add(item2);
            data.Cards.Add(item3);
            data.Cards.Add(item4);
            data.Cards.Add(item5);
            data.Cards.Add(item6);
            
            return data;
        }
        
        public static HardcodedData Preset35()
        {
            var data = new HardcodedData();
            data.Deck = new DeckData(9, new Vector3(-0.03f, 0.36f, 0.11f), 180f);
            data.Motion = MotionData.Slow;
            data.Hand = new HandData(new Vector2(-1.1f, 1f), 125f, new ICC(1,default,default,100f));
            data.Shift = new ShiftData(1.8f);
            data.TargetX = 1.8f;
            data.TimeScale = 1.5f;

            var item1 = new PropData(new Vector2(-0.48f, 3.77f), 0f);
            data.Props.Add(item1);

            return data;
        }
        
        /// <summary>
        /// Uses a 13-card deck offset to (0, 0.419, -0.5). The hand gets an ICC with only two
        /// arguments.
        /// </summary>
        public static HardcodedData Preset36()
        {
            var data = new HardcodedData();
            data.Deck = new DeckData(13, new Vector3(0, 0.419f, -0.5f));
            data.Hand = new HandData(new Vector2(-1f, 3.1f), 0f,new ICC(1.6f,2));
            data.Shift = new ShiftData(0f);
            data.TargetX = 0f;
            data.TimeScale = 1f;

            var item2 = new CardData(new Vector2(-1f, 1.8f), 0, new ICC(0.9f, 1.2f));
            data.Cards.Add(item2);
            var item3 = new CardData(new Vector2(-0.3f, 1.5f), 0, new ICC(0.7f, 1.3f));
            data.Cards.Add(item3);

            return data;
        }
        
        /// <summary>
        /// Lays out five cards in two rows. The lower row's x values (0.35 and 0.85) are the
        /// midpoints between the upper row's 0.1, 0.6 and 1.1. Two props are added after all the
        /// cards.
        /// </summary>
        public static HardcodedData Preset37()
        {
            var data = new HardcodedData();
            data.Deck = new DeckData(15, new Vector3(-0.12f, 0.44f, -0.13f));
            data.Hand = new HandData(new Vector2(1.34f, 2.75f), 32f);
            data.Shift = new ShiftData(-1f);
            data.TargetX = -1f;
            data.TimeScale = 1.9f;
            data.Motion = MotionData.Fast;

            var item2 = new CardData(new Vector2(0.1f, 0.8f), 0);
            data.Cards.Add(item2);
            var item3 = new CardData(new Vector2(0.6f, 0.8f), 0);
            data.Cards.Add(item3);
            var item4 = new CardData(new Vector2(1.1f, 0.8f), 0);
            data.Cards.Add(item4);
            var item5 = new CardData(new Vector2(0.35f, 0.5f), 0);
            data.Cards.Add(item5);
            var item6 = new CardData(new Vector2(0.85f, 0.5f), 0);
            data.Cards.Add(item6);
            var item7 = new PropData(new Vector2(-0.85f, 3.491f), 350f);
            data.Props.Add(item7);
            var item8 = new PropData(new Vector2(0.16f, 1.846f), 12f);
            data.Props.Add(item8);
            
            return data;
        }
        
        public static HardcodedData Preset38()
        {
            var data = new HardcodedData();
            data.Deck = new DeckData(9, new Vector3(-0.058f, 0.36f, 0.155f), 180f);
            // Passes 1 as the third ICC argument, where other presets use null, default or a
            // negative number there.
            data.Hand = new HandData(new Vector2(0.5f, 2f), 110f, new ICC(1,null,1,30f, Space.World));
            data.Shift = new ShiftData(1.5f);
            data.TargetX = 1.5f;
            data.TimeScale = 1f;
            
            var item1 = new PropData(new Vector2(-0.83f, 3.36f), 315f);
            data.Props.Add(item1);
            
            return data;
        }
        
        /// <summary>
        /// Is close to a mirror of Preset40: the hand x is -1 against 1, the ICC second argument is
        /// 2 against -2, and the card x values are negated. The shift, time scale and prop
        /// positions do not mirror.
        /// </summary>
        public static HardcodedData Preset39()
        {
            var data = new HardcodedData();
            data.Deck = new DeckData(9);
            data.Hand = new HandData(new Vector2(-1f, 2.5f), 90f,new ICC(1.5f, 2f, default, -180, Space.World));
            data.Shift = new ShiftData(-0.7f);
            data.TargetX = -0.7f;
            data.ViewPosition = new Vector3(0f, 0.848f, 3.5f);

            var item1 = new CardData(new Vector2(-1.3f, 1f), 0, new ICC(1.5f, 2f));
            data.Cards.Add(item1);
            var item2 = new CardData(new Vector2(-0.8f, 1f), 0, new ICC(1.5f, 2f));
            data.Cards.Add(item2);
            var item3 = new CardData(new Vector2(-0.3f, 1f), 0, new ICC(1.5f, 2f));
            data.Cards.Add(item3);
                
            var item4 = new PropData(new Vector2(-2f, 3f), 315f);
            data.Props.Add(item4);
            
            return data;
        }
        
        public static HardcodedData Preset40()
        {
            var data = new HardcodedData();
            data.Deck = new DeckData(9);
            data.Hand = new HandData(new Vector2(1f, 2.5f), 90f,new ICC(1.5f, -2f, default, -180, Space.World));
            data.Shift = new ShiftData(1.5f);
            data.TargetX = 1.5f;
            data.TimeScale = 1.3f;
            data.ViewPosition = new Vector3(0f, 0.848f, 3.5f);

            var item1 = new CardData(new Vector2(1.3f, 1f), 0, new ICC(1.5f, -2f));
            data.Cards.Add(item1);
            var item2 = new CardData(new Vector2(0.8f, 1f), 0, new ICC(1.5f, -2f));
            data.Cards.Add(item2);
            var item3 = new CardData(new Vector2(0.3f, 1f), 0, new ICC(1.5f, -2f));
            data.Cards.Add(item3);
                
            var item4 = new PropData(new Vector2(2f, 2.7f), 45);
            data.Props.Add(item4);
            
            return data;
        }
        
        /// <summary>
        /// Places the props symmetrically at x = ±2.1 with directions -60 and 60. The two cards sit
        /// at x = ±0.36 with default HCC actions.
        /// </summary>
        public static HardcodedData Preset41()
        {
            var data = new HardcodedData();
            data.Deck = new DeckData(12);
            data.Hand = new HandData(new Vector2(-1f, 2.3f), 75f,new ICC(1.5f, 2f, default, -150, Space.World));
            data.Shift = new ShiftData(0f);
            data.TargetX = 0f;
            data.TimeScale = 1f;
            data.ViewPosition = new Vector3(0f, 0.848f, 3.5f);

            var item1 = new CardData(new Vector2(-0.36f, 1f), 0);
            data.Cards.Add(item1);
            var item2 = new CardData(new Vector2(0.36f, 1f), 0);
            data.Cards.Add(item2);
                
            var item3 = new PropData(new Vector2(-2.1f, 2.8f), -60);
            data.Props.Add(item3);
            var item4 = new PropData(new Vector2(2.1f, 2.8f), 60);
            data.Props.Add(item4);
            
            return data;
        }
        
        public static HardcodedData Preset42()
        {
            var data = new HardcodedData();
            // Passes default for the nullable offset, which is null, so DeckData falls back to (0,
            // 0.36, 0) while still taking direction 180.
            data.Deck = new DeckData(9, default, 180f);
            data.Hand = new HandData(new Vector2(0f, 1.5f), 75f,new ICC(1.8f,default, default, 210f));
            data.Shift = new ShiftData(0f);
            data.TargetX = 0f;
            data.TimeScale = 1f;
            data.ViewPosition = new Vector3(0f, 0.848f, 3.5f);

            var item3 = new PropData(new Vector2(-1.9f, 3.3f), 325f);
            data.Props.Add(item3);
            var item4 = new PropData(new Vector2(1.9f, 3.3f), 35f);
            data.Props.Add(item4);
            
            return data;
        }
        
        /// <summary>
        /// Describes the deck. The constructor fills Offset and Action with fallbacks when they are
        /// null and starts Scale at 1. Direction stays null when it is not given.
        /// </summary>
        public sealed class DeckData
        {
            public int Value { get; private set; }
            public GCC Action { get; private set; }
            public Vector3? Offset { get; private set; }
            /// <summary>
            /// Unlike CardData.Direction, this stays nullable. Presets that pass no direction (for
            /// example DeckData(9)) leave it null.
            /// </summary>
            public float? Direction { get; private set; }
            /// <summary>
            /// Has a public setter, unlike the other properties, so Scale can still be changed
            /// after the preset is built.
            /// </summary>
            public float Scale { get; set; }

            public DeckData(int value, Vector3? offset = null, float? direction = null, GCC act = null)
            {
                Value = value;
                // Means Offset is never null after construction, because the private setter is
                // only written here. DeckData(9) and DeckData(9, default) both give (0, 0.36, 0).
                Offset = offset ?? new Vector3(0,0.36f,0);
                Direction = direction;
                // Gives every deck an Action object, so a caller never finds a null Action even
                // when no GCC was passed.
                Action = act ?? new HCC();
                Scale = 1f;
            }
        }
        
        /// <summary>
        /// Wraps the single shift value. Each preset pairs it with a TargetX that usually has the
        /// same number.
        /// </summary>
        public sealed class ShiftData
        {
            public float To { get; private set; }

            public ShiftData(float to)
            {
                To = to;
            }
        }
        
        /// <summary>
        /// Describes one card with its position and direction. Action falls back to a new HCC, so
        /// each card without an explicit GCC gets its own separate instance.
        /// </summary>
        public sealed class CardData
        {
            public GCC Action { get; private set; }
            public Vector2 To { get; private set; }
            public float Direction { get; private set; }

            public CardData(Vector2 to, float direction, GCC act = null)
            {
                To = to;
                Direction = direction;
                Action = act ?? new HCC();
            }
        }
        
        /// <summary>
        /// Describes the hand. It is the same as CardData except that it adds a Scale that starts
        /// at 1 and can be changed from outside after construction.
        /// </summary>
        public sealed class HandData
        {
            public GCC Action { get; private set; }
            public Vector2 Position { get; private set; }
            public float Direction { get; private set; }
            public float Scale { get; set; }

            public HandData(Vector2 position, float direction, GCC act = null)
            {
                Position = position;
                Direction = direction;
                Action = act ?? new HCC();
                Scale = 1f;
            }
        }
        
        /// <summary>
        /// Has the same shape as CardData but is stored in the separate Props list. Its Action also
        /// defaults to a new HCC.
        /// </summary>
        public sealed class PropData
        {
            public GCC Action { get; private set; }
            public Vector2 To { get; private set; }
            public float Direction { get; private set; }

            public PropData(Vector2 to, float direction, GCC act = null)
            {
                To = to;
                Direction = direction;
                Action = act ?? new HCC();
            }
        }
        
        /// <summary>
        /// Can only be created through Slow or Fast, because the constructor is private.
        /// </summary>
        public sealed class MotionData
        {
            public QG Speed { get; private set; }

            MotionData(QG speed)
            {
                Speed = speed;
            }
            
            /// <summary>
            /// Is an expression-bodied property, so each read returns a new MotionData and a new
            /// MG. Slow (40, 300) and Fast (600, 300) differ only in MG's first argument.
            /// </summary>
            public static MotionData Slow => new MotionData(new MG(40f, 300f));
            public static MotionData Fast => new MotionData(new MG(600f, 300f)); 
        }
    }
}
