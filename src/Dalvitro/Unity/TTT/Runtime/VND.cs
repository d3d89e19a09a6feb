/*
 * Drives an on-screen keyboard for text entry. ZND builds the key objects, animates a touched key
 * and reports its name with key_, Off and On removed. WND turns that name into a character code,
 * keeps the shift state and raises EB for every key except shift. VND listens to EB, edits its
 * text within the length bounds and allowed pattern, raises PB on each change and raises QB when
 * done is pressed on valid text. VND.UB has to run before keys are moved, typed or shifted,
 * because it reaches ZND.PB, which creates the root and the shift and done objects.
 */
using System;

using System.Text.RegularExpressions;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class VND : IDisposable
    {
        public event Action<string> PB =
            ( value ) => {};

        public event Action<string> QB =
            ( value ) => {};

        /// <summary>
        /// The pattern is matched against each single typed character, not against the whole text.
        /// With mustEdit, the text stays invalid until it has changed at least once.
        /// </summary>
        public VND
        (
            WND    input,
            string initial,
            int    minimum,
            int    maximum,
            string pattern,
            bool   mustEdit
        )
        {
            keyboard     = input;
            minLength    = minimum;
            maxLength    = maximum;
            requiresEdit = mustEdit;
            text         = initial;
            allowed      = new Regex( pattern );

            input.EB += OnKey;
        }

        public string RB
        {
            [RF] get { return text; }
            // Setting the text counts as an edit, so it satisfies mustEdit and refreshes the done
            // and shift keys.
            set { text = value; OnTextChanged(); }
        }

        public void SB( Action onComplete )
        {
            BD.YC.HB();
            keyboard.GB( onComplete );
        }

        public void TB( Action onComplete )
        {
            BD.YC.HB();
            keyboard.HB( onComplete );
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Builds the keyboard with shift on. Done is enabled only when no edit is required; with
        /// mustEdit it stays disabled until OnTextChanged finds the text valid.
        /// </summary>
        public void UB()
        {
            keyboard.IB();
            keyboard.JB( !requiresEdit );
        }

        /// <summary>
        /// The first key after start replaces the whole text instead of appending: with initial
        /// text Player, typing a gives a. Backspace as the first key clears the text and turns
        /// shift on. A character rejected by the pattern, or by a maximum of 0, resets started, so
        /// the next key again counts as the first and the initial text stays.
        /// </summary>
        private void StartText( int key )
        {
            if ( key == '\r' ) return;

            string value = string.Empty;

            if ( key == 8 ) //backspace
            {
                keyboard.FB = true;
            }
            else
            {
                if ( !CanAppend( string.Empty, key, maxLength, allowed ) )
                {
                    started = false;
                    return;
                }

                value = char.ConvertFromUtf32( key );
                keyboard.FB = false;
            }

            text = value;
            OnTextChanged();
        }

        /// <summary>
        /// Later keys append or remove one character. A key that changes nothing returns before
        /// OnTextChanged, so edited, the keys and PB stay untouched.
        /// </summary>
        private void EditText( int key )
        {
            string value = text;

            switch ( key )
            {
                case 8: //backspace
                    if ( CanRemove( text ) )
                        value = text.Substring( 0, text.Length - 1 );

                    break;

                default:
                    if ( CanAppend( text, key, maxLength, allowed ) )
                    {
                        value += char.ConvertFromUtf32( key );
                    }

                    break;
            }

            if ( text == value ) return;

            text = value;
            OnTextChanged();
        }

        private void OnTextChanged()
        {
            edited = true;
            bool valid = IsValid( text, minLength, maxLength, requiresEdit, edited );

            keyboard.JB( valid );
            // Shift is on exactly when the text is empty. After a typed character it goes back
            // off, and deleting back to empty turns it on again.
            keyboard.FB = text.Length == 0;

            HG.BB( PB, text );
        }

        private static bool CanRemove( string value )
        {
            return value.Length > 0;
        }

        /// <summary>
        /// A value already at the maximum accepts nothing more. Otherwise the single character is
        /// tested with the unanchored IsMatch, so a pattern such as [a-z] admits one lowercase
        /// letter.
        /// </summary>
        private static bool CanAppend( string value, int key, int maximum, Regex pattern )
        {
            if ( value.Length >= maximum )
                return false;

            string character = char.ConvertFromUtf32( key );

            return pattern.IsMatch( character );
        }

        /// <summary>
        /// Checks mustEdit first, then the inclusive length range: with minimum 3 and maximum 10,
        /// ab fails while abc passes.
        /// </summary>
        private static bool IsValid( string value, int minimum, int maximum, bool mustEdit, bool wasEdited )
        {
            if ( mustEdit && !wasEdited )
                return false;

            if ( value.Length < minimum )
                return false;

            return value.Length <= maximum;
        }

        private void OnKey( int key )
        {
            // Code 13, sent by the done key, submits through QB only when the text is valid, and
            // never reaches the edit path.
            if ( key == '\r' )
            {
                if ( IsValid( text, minLength, maxLength, requiresEdit, edited ) )
                    QB.Invoke( text );

                return;
            }

            if ( started )
            {
                EditText( key );
                return;
            }

            started = true;
            StartText( key );
        }

        private readonly WND   keyboard;
        private readonly int   maxLength;
        private readonly int   minLength;
        private readonly Regex allowed;
        private readonly bool  requiresEdit;
        private          bool  edited;
        private          bool  started;
        private          string text;
    }

    public sealed class WND : IDisposable
    {
        public event Action<int> EB =
            ( key ) => {};

        public WND()
        {
            keys = new ZND( OnKeyName );
        }

        public bool FB
        {
            get
            {
                return shifted;
            }
            // Each assignment also refreshes the shift objects and letter case through ZND.MB or
            // ZND.LB, which need ZND.PB to have run first.
            set
            {
                shifted = value;

                if ( shifted )
                    keys.MB();
                else
                    keys.LB();
            }
        }
        public void GB( Action onComplete )
        {
            BD.YC.HB();
            keys.KB( onComplete );
        }

        public void HB( Action onComplete )
        {
            BD.YC.HB();
            keys.JB( onComplete );
        }

        public void Dispose()
        {
            UJ.AB( keys );
        }

        public void IB()
        {
            keys.PB();
            FB = true;
        }

        public void JB( bool enabled )
        {
            if ( enabled )
                keys.OB();
            else
                keys.NB();
        }

        /// <summary>
        /// The four named keys map to fixed codes. Any other name yields its first character,
        /// uppercased while shift is on, so a gives 97 without shift and 65 with it. Done's 13
        /// equals the carriage return that VND.OnKey treats as submit.
        /// </summary>
        private int ToKeyCode( string name )
        {
            switch ( name )
            {
                case "backspace": return 8;
                case "done":      return 13;
                case "shift":     return 16;
                case "space":     return 32;

                default:
                    if ( !FB ) return name[0];
                    return name.ToUpper()[0];
            }
        }

        private void OnKeyName( string name )
        {
            int code = ToKeyCode( name );

            if ( code == 16 ) //shift
            {
                FB = !FB;
                return;
            }

            HG.BB( EB, code );
        }

        private readonly ZND  keys;
        private          bool shifted;
    }
    /// <summary>
    /// Creates and animates the keyboard's objects. PB instantiates the root and wires every node
    /// under its keys child. Press and release tweens move a key away from, and back to, the rest
    /// position recorded for it.
    /// </summary>
    public sealed class ZND : IDisposable
    {
        public ZND( Action<string> onKey )
        {
            keyPressed = onKey;
            // LB and MB walk all 26 slots, so SetupKeys has to fill every one of them.
            letterLabels = new VD[26];
            keyPositions = new System.Collections.Generic.Dictionary<QD, UnityEngine.Vector3>();
        }

        /// <summary>
        /// Tweens root over 0.3 s, passing WNF.NB in the argument slot that PressKey fills with a y
        /// position; PB starts root at WNF.NB * 2.
        /// </summary>
        public void JB( Action onComplete )
        {
            ZJ.JB
            (
                root,
                null,
                global::iTween.EaseType.easeOutQuad,
                null,
                null,
                null,
                0.3f,
                null,
                WNF.NB,
                null,
                null,
                global::iTween.LoopType.none,
                onComplete,
                null
            );
        }

        /// <summary>
        /// Runs two chained tweens. The first takes 0.1 s to reach FM minus WG.BB(WG.BB(40)). When
        /// it completes, the second takes 0.3 s to reach WNF.NB * 2, root's starting value from PB.
        /// onComplete is passed only to the second tween.
        /// </summary>
        public void KB( Action onComplete )
        {
            ZJ.JB
            (
                root,
                null,
                global::iTween.EaseType.easeInOutQuad,
                null,
                null,
                null,
                0.1f,
                null,
                root.FM - (float) WG.BB( WG.BB( 40f ) ),
                null,
                null,
                global::iTween.LoopType.none,
                () =>
                {
                    ZJ.JB
                    (
                        root,
                        null,
                        global::iTween.EaseType.easeInQuad,
                        null,
                        null,
                        null,
                        0.3f,
                        null,
                        WNF.NB * 2,
                        null,
                        null,
                        global::iTween.LoopType.none,
                        onComplete,
                        null
                    );
                },
                null
            );
        }

        public void LB()
        {
            shiftOn.KM();
            shiftOff.LM();

            foreach ( VD label in letterLabels )
                label.PR = label.PR.ToLower();
        }

        public void Dispose()
        {
            UJ.AB( material );
            UJ.AB( root );
        }

        public void MB()
        {
            shiftOn.LM();
            shiftOff.KM();

            foreach ( VD label in letterLabels )
                label.PR = label.PR.ToUpper();
        }

        public void NB()
        {
            doneOn.KM();
            doneOff.LM();
        }

        public void OB()
        {
            doneOn.LM();
            doneOff.KM();
        }

        /// <summary>
        /// Has to run before any member that touches root, material, the done or shift objects or
        /// the letter labels, since all of them are assigned here. The root is placed at half of
        /// WNF.OB, WNF.NB * 2 and 50, and scaled by VG.BB(VG.BB(0.5)) on every axis.
        /// </summary>
        public void PB()
        {
            root   = XQ.SO.CB.BB();
            VG scale = VG.BB( 0.5f );

            root.XL = LK.KB( new UnityEngine.Vector3( 0f, 0f, 180f ) );
            root.VL =
                new UnityEngine.Vector3
                (
                WNF.OB / 2f,
                (WNF.NB * 2),
                50f
                );

            root.YL =
                new UnityEngine.Vector3( (float) VG.BB( scale ), (float) VG.BB( scale ), (float) VG.BB( scale ) );

            NN texture = XQ.WQ.PB;
            material = new TM( XQ.BP.AB, texture ).RB();

            QD background = RK.HB( root, "background" );
            RK.DB( background, material );
            background.PL = BM.FB;

            QD keys = RK.HB( root, "keys" );

            RK.HB( keys, "key_backspaceOff" )
                .KM();

            // SetupKeys covers every node under keys, so the done and shift objects looked up
            // below also get the material, collider and touch handlers.
            SetupKeys( keys );

            doneOn = RK.HB( keys, "key_doneOn" );

            doneOff = RK.HB( keys, "key_doneOff" );

            shiftOn = RK.HB( keys, "key_shiftOn" );

            shiftOff = RK.HB( keys, "key_shiftOff" );
        }

        private void SetupKeys( QD keysRoot )
        {
            UnityEngine.Transform[] children =
                keysRoot.LL.GetComponentsInChildren<UnityEngine.Transform>();

            int letterIndex = 0;

            foreach ( UnityEngine.Transform child in children )
            {
                var key = new MN( child.gameObject );
                if ( key.Equals( keysRoot ) ) continue;

                // The rest position is stored before any tween, so press and release always move
                // relative to it. Dictionary.Add throws if the same key object appears twice.
                keyPositions.Add( key, key.QL );
                key.PL = BM.FB;
                RK.DB( key, material );
                key.IM<UnityEngine.BoxCollider>();
                var touch = key.IM<PB>();
                touch.GI += ( position ) =>
                {
                    PressKey( key );
                };

                touch.OK += ( position ) =>
                {
                    ReleaseKey( key );
                };

                string name = key.TL.Replace( "key_", "" );

                // Only single-character names such as q or 7 get a label; names like backspace or
                // shiftOn stop here, after their touch setup.
                if ( name.Length > 1 ) continue;

                VD label =
                    VD.LR
                    (
                        "Label",
                        name,
                        XQ.AO.ED,
                        UnityEngine.Color.black,
                        null,
                        null,
                        0f,
                        null,
                        UnityEngine.TextAnchor.MiddleCenter,
                        UnityEngine.TextAlignment.Center,
                        1f
                    );

                label.UL = key;
                label.QL = QG.LB( new QG( 0f, 8f ) );
                label.BM = 1f;

                // Digits get labels but stay out of letterLabels, so shift never changes their
                // text. More than 26 letters would exceed the array's slots.
                if ( !char.IsDigit( name[0] ) ) letterLabels[letterIndex++] = label;
            }
        }

        private void ReleaseKey( QD key )
        {
            var position = keyPositions[key];

            ZJ.XB( key, true );

            ZJ.JB
            (
                key,
                null,
                global::iTween.EaseType.linear,
                true,
                null,
                null,
                0.06f,
                position.x,
                position.y,
                null,
                null,
                global::iTween.LoopType.none,
                null,
                null
            );
        }

        /// <summary>
        /// Stops running tweens on the key and offsets it from its rest position by VG.BB(VG.BB(3))
        /// and WG.BB(WG.BB(3)) over 0.06 s. It then reports the name: key_shiftOff becomes shiftOff
        /// and then shift, so the On and Off variants of a key send the same name.
        /// </summary>
        private void PressKey( QD key )
        {
            var position = keyPositions[key];

            ZJ.XB( key, true );

            ZJ.JB
            (
                key,
                null,
                global::iTween.EaseType.linear,
                true,
                null,
                null,
                0.06f,
                position.x - (float) VG.BB( VG.BB( 3f ) ),
                position.y - (float) WG.BB( WG.BB( 3f ) ),
                null,
                null,
                global::iTween.LoopType.none,
                null,
                null
            );

            string        name = key.TL.Replace( "key_", "" );

            name =
                name.Replace( "Off", "" )
                .Replace( "On", "" )
                ;

            keyPressed.Invoke( name );
        }

        private readonly System.Action<string>
            keyPressed;
        private readonly VD[]
            letterLabels;

        private readonly System.Collections.Generic.Dictionary<
            QD, UnityEngine.Vector3>
            keyPositions;
        private QD
            doneOff;
        private QD
            doneOn;
        private QD
            root;

        private SM
            material;
        private QD
            shiftOff;
        private QD
            shiftOn;
    }
}
