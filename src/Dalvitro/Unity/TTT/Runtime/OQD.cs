/*
 * Builds a full-screen vignette quad with a fading tint, a venue scene whose six materials can
 * have their shaders swapped and restored as a group, and an on-screen keyboard for text entry,
 * plus fixed sprite rectangles and shared UI interfaces and enums. VignetteOverlay keeps all its
 * state in static fields and hands its material to a VignetteFader, which runs color tweens on
 * that same material. For text entry, KeyboardView reports tapped key names, OnScreenKeyboard
 * turns them into character codes and handles shift itself, and TextInput edits, checks and
 * submits its string from those codes, driving the keyboard's Done and shift display in return.
 * Create must run before the other VignetteOverlay calls, and Build before the keyboard's case and
 * Done methods, because those use fields that Create and Build set.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class VignetteOverlay
    {
        private static BN vignette;
        private static Mesh mesh;
        private static MK screenSize;
        private static Texture texture;
        private static Material material;
        private static VignetteFader fader;

        /// <summary>
        /// Undoes Create: drops the handler added by BeginTracking, releases the renderer's texture
        /// through Resources.UnloadAsset, destroys the mesh BuildMesh filled, clears the texture
        /// field and passes the vignette and fader to IJ.AB.
        /// </summary>
        public static void Unload()
        {
            ZC.YC.XC<YAB>(new Action<YAB>(OnTrackedValueChanged));
            if (QD.UR((QD)vignette, (QD)null) && ((QD)vignette).JM)
            {
                MeshFilter meshFilter = ((QD)vignette).TL.GetComponent<MeshFilter>();
                if (meshFilter != null)
                {
                    Material sharedMaterial = ((Component)meshFilter).GetComponent<Renderer>().sharedMaterial;
                    // Resources.UnloadAsset releases the texture asset itself from memory, not
                    // just this reference to it.
                    Resources.UnloadAsset((UnityEngine.Object)sharedMaterial.mainTexture);
                    ED.BB(sharedMaterial);
                }
            }
            IJ.AB((IDisposable)vignette);
            if (mesh != null)
            {
                UnityEngine.Object.Destroy((UnityEngine.Object)mesh);
            }
            texture = null;
            IJ.AB((IDisposable)fader);
        }

        /// <summary>
        /// Returns early when the existing vignette passes the QD.UR and JM check, so a second call
        /// does not build a second overlay.
        /// </summary>
        public static void Create()
        {
            if (QD.UR((QD)vignette, (QD)null) && ((QD)vignette).JM)
            {
                return;
            }
            texture = LQ.KQ.IC;
            vignette = new BN(new GameObject(), "Vignette", OL.FB);
            screenSize = new MK((float)VHG.SB, (float)VHG.PB);
            ((QD)vignette).FM = new Vector3(screenSize.DB, screenSize.CB, 0f);
            // BuildMesh reads the MeshFilter through vignette, so it has to run after vignette is
            // constructed above.
            BuildMesh();
            Shader shader = LQ.LO.HB;
            material = new Material(shader);
            float alpha = UM.KB<float>(0.7f, (float?)0.7f, (float?)1f, (float?)0.7f, (float?)null, (float?)null, (float?)null, (float?)null, (float?)null, (float?)0.7f);
            material.mainTexture = texture;
            // Color starts as black with the chosen alpha; SetTint, OnTrackedValueChanged and the
            // fader later rewrite this same color in place.
            material.color = new Color(0f, 0f, 0f, alpha);
            MeshRenderer meshRenderer = ((QD)vignette).PM<MeshRenderer>();
            ((Renderer)meshRenderer).material = material;
            // The fader holds this material instance, so its tweens and SetTint write the same
            // color.
            fader = new VignetteFader(material);
        }

        /// <summary>
        /// Subscribes to YAB changes, then fades toward the alpha for the starting value; calling
        /// this before Create throws NullReferenceException because fader is still null.
        /// </summary>
        public static void BeginTracking(float value)
        {
            ZC.YC.WC<YAB>(new Action<YAB>(OnTrackedValueChanged), (RC)null);
            float alpha = ToAlpha(value);
            fader.FadeTo(alpha);
        }

        /// <summary>
        /// Splits one signed amount into two values. A positive amount goes to darken as it is;
        /// zero or a negative amount goes through UJ.WB into lighten and leaves darken at 0. For
        /// 0.5 the result is darken 0.5 and lighten 0; for -0.3 it is darken 0 and lighten
        /// UJ.WB(-0.3). LJ.CB is applied first and its result is passed to LJ.DB.
        /// </summary>
        public static void SetTint(float amount)
        {
            float darken = 0f;
            float lighten = 0f;
            if (amount > 0f)
            {
                darken = amount;
            }
            else
            {
                lighten = UJ.WB(amount);
            }
            material.color = LJ.DB(LJ.CB(material.color, darken), lighten);
        }

        /// <summary>
        /// The 0.4 second default is the full length of the pulse tween in VignetteFader.Pulse.
        /// </summary>
        public static void Pulse(float duration = 0.4f)
        {
            fader.Pulse(duration);
        }

        public static void Show()
        {
            ((QD)vignette).SM(0f);
        }

        /// <summary>
        /// Drops the handler BeginTracking added, then fades to 0 over the fader's fixed 0.7
        /// seconds.
        /// </summary>
        public static void EndTracking()
        {
            ZC.YC.XC<YAB>(new Action<YAB>(OnTrackedValueChanged));
            fader.FadeTo(0f);
        }

        /// <summary>
        /// Fills the vignette's mesh with a 3 by 3 vertex grid over the unit square. Vertex index
        /// is row * 3 + column, and each row steps y by 0.5. Each cell gets two triangles, giving
        /// eight triangles and 24 indices.
        /// </summary>
        private static void BuildMesh()
        {
            mesh = ((QD)vignette).PM<MeshFilter>().mesh;
            Mesh vertexMesh = mesh;
            Vector3[] vertices = new Vector3[9] { new Vector3(0f, 0f), new Vector3(0.5f, 0f), new Vector3(1f, 0f), new Vector3(0f, 0.5f), new Vector3(0.5f, 0.5f), new Vector3(1f, 0.5f), new Vector3(0f, 1f), new Vector3(0.5f, 1f), new Vector3(1f, 1f) };
            vertexMesh.vertices = vertices;
            // UVs are inset to 0.01 and 0.99 rather than 0 and 1, which keeps samples off the
            // texture's outermost pixels.
            float low = 0.01f;
            float high = 0.99f;
            Mesh uvMesh = mesh;
            // The UVs mirror one quarter of the texture. Both outer columns use the low u and the
            // middle column the high u; both outer rows use the high v and the middle row the low
            // v. Corner vertex 0 therefore samples (0.01, 0.99), centre vertex 4 samples (0.99,
            // 0.01), and each half of the screen shows the same image flipped.
            Vector2[] uvs = new Vector2[9] { new Vector2(low, high), new Vector2(high, high), new Vector2(low, high), new Vector2(low, low), new Vector2(high, low), new Vector2(low, low), new Vector2(low, high), new Vector2(high, high), new Vector2(low, high) };
            uvMesh.uv = uvs;
            // Each cell is two triangles. The bottom-left cell (vertices 0, 1, 3, 4), for example,
            // is 0,3,1 and 3,4,1. The array passes through ZH.VB before it is assigned.
            mesh.triangles = ZH.VB(new int[] { 0, 3, 1, 3, 4, 1, 1, 4, 2, 4, 5, 2, 3, 6, 4, 6, 7, 4, 4, 7, 5, 7, 8, 5 });
            mesh.RecalculateNormals();
        }

        /// <summary>
        /// When AC is close to zero by UJ.OB with 0 and 3, a fade-out starts. Any other value sets
        /// the color at once through LJ.CB with no tween, so follow-up changes snap rather than
        /// fade.
        /// </summary>
        private static void OnTrackedValueChanged(YAB change)
        {
            if (UJ.OB(change.AC, 0f, 3))
            {
                fader.FadeTo(0f);
                return;
            }
            float alpha = ToAlpha(change.AC);
            material.color = LJ.CB(material.color, alpha);
        }

        /// <summary>
        /// Input close to zero maps straight to 0. Otherwise the value is divided by 30 and passed
        /// to UJ.YB together with 0.1 and 0.3725; a value of 6, for example, becomes UJ.YB(0.2,
        /// 0.1, 0.3725).
        /// </summary>
        private static float ToAlpha(float value)
        {
            if (UJ.OB(value, 0f, 3))
            {
                return 0f;
            }
            return UJ.YB(value / 30f, 0.1f, 0.3725f);
        }
    }

    /// <summary>
    /// Runs tweens on one shared material's color through a single reusable LM. The LM is created
    /// on first use, and again whenever the one held fails the QD.TR or JM check.
    /// </summary>
    public sealed class VignetteFader : IDisposable
    {
        private readonly Material material;
        private LM tween;

        public VignetteFader(Material material)
        {
            this.material = material;
        }

        /// <summary>
        /// Tweens linearly for a fixed 0.7 seconds from the material's current green channel to the
        /// target, passing each value to OnFadeStep. NJ.XB is called on the tween before the early
        /// return, so a call whose target already matches the green channel still goes through that
        /// step.
        /// </summary>
        public void FadeTo(float target)
        {
            if (QD.TR((QD)this.tween, (QD)null) || !((QD)this.tween).JM)
            {
                this.tween = new LM("_VignetteFader", (OD)null, (KJ)null);
            }
            NJ.XB((OD)this.tween, true);
            // UJ.OB with 3 as its last argument decides whether the color is already at the
            // target; when it is, no new tween starts.
            if (UJ.OB(material.color.g, target, 3))
            {
                return;
            }
            System.Nullable<float> duration = new System.Nullable<float>(0.7f);
            NJ.ZB((OD)this.tween, material.color.g, target, new Action<OD, float>(this.OnFadeStep), (Action)null, default(System.Nullable<float>), duration, (string)null, global::iTween.EaseType.linear, (Action)null);
        }

        /// <summary>
        /// Captures green and red at call time into a PulseStep, then tweens a progress value from
        /// 1 down to 0 over the given duration. Each step recomputes both channels from those
        /// captured starting values, not from the live color.
        /// </summary>
        public void Pulse(float duration)
        {
            VignetteFader.PulseStep step = new VignetteFader.PulseStep();
            step.Owner = this;
            if (QD.TR((QD)this.tween, (QD)null) || !((QD)this.tween).JM)
            {
                this.tween = new LM("_VignetteFader", (OD)null, (KJ)null);
            }
            NJ.XB((OD)this.tween, true);
            step.StartGreen = material.color.g;
            step.StartRed = material.color.r;
            LM pulseTween = this.tween;
            System.Nullable<float> pulseDuration = new System.Nullable<float>(duration);
            NJ.ZB((OD)pulseTween, 1f, 0f, new Action<OD, float>(step.Apply), (Action)null, default(System.Nullable<float>), pulseDuration, (string)null, global::iTween.EaseType.linear, (Action)null);
        }

        /// <summary>
        /// Nulling the field makes the next FadeTo or Pulse create a fresh LM.
        /// </summary>
        public void Dispose()
        {
            IJ.AB((IDisposable)this.tween);
            this.tween = null;
        }

        private void OnFadeStep(OD target, float value)
        {
            material.color = LJ.CB(material.color, value);
        }

        /// <summary>
        /// Gives each Pulse call its own copy of the starting channels and the owner that the step
        /// callback writes to.
        /// </summary>
        private sealed class PulseStep
        {
            public float StartGreen;
            public float StartRed;
            public VignetteFader Owner;

            public PulseStep()
            {
            }

            public void Apply(OD target, float progress)
            {
                // Green and red each go through UJ.CB with the same progress. The green result is
                // applied by LJ.CB and the red by LJ.DB, chained on one color value.
                Owner.material.color = LJ.DB(LJ.CB(Owner.material.color, UJ.CB(progress, StartGreen)), UJ.CB(progress, this.StartRed));
            }
        }
    }

    /// <summary>
    /// Loads a venue scene object and gives its named parts materials built on two shaders. It
    /// keeps those materials so the overrides can push shader floats to all of them, or swap their
    /// shaders as a group.
    /// </summary>
    public sealed class VenueEnvironment : DIC
    {
        private Shader lightShader;
        private HM ceilingMaterial;
        private HM floorMaterial;
        private OD environment;
        private HM lightsMaterial;
        private HM lowerMaterial;
        private Shader surfaceShader;
        private HM stringLightsMaterial;
        private HM upperMaterial;

        public VenueEnvironment()
        {
        }

        /// <summary>
        /// Builds the scene and six materials. Ceiling, floor, lower and upper use the surface
        /// shader; lights and string lights use the light shader. UC, VC and WC dereference these
        /// fields, so TC has to run first.
        /// </summary>
        protected override OD TC()
        {
            this.environment = LQ.CO.SN.JB.BB(default(System.Nullable<Vector3>), default(System.Nullable<Quaternion>), default(System.Nullable<float>), (KJ)null, "Environment_Wiltons", (OD)null, default(System.Nullable<Vector3>), false);
            // Both shaders are kept in fields because WC puts them back after VC swaps them out.
            surfaceShader = LQ.LO.LB;
            lightShader = LQ.LO.AB;
            this.ceilingMaterial = BD(surfaceShader, LQ.KQ.KP.JP.MB);
            floorMaterial = BD(surfaceShader, LQ.KQ.KP.JP.NB);
            this.lowerMaterial = BD(surfaceShader, LQ.KQ.KP.JP.PB);
            upperMaterial = BD(surfaceShader, LQ.KQ.KP.JP.RB);
            this.lightsMaterial = BD(lightShader, LQ.KQ.KP.JP.OB);
            stringLightsMaterial = BD(lightShader, LQ.KQ.KP.JP.QB);
            FK.DB(this.environment, this.ceilingMaterial, "ceiling");
            FK.DB(this.environment, floorMaterial, "floor");
            FK.DB(this.environment, this.lightsMaterial, "lights");
            FK.DB(this.environment, this.lowerMaterial, "lower");
            FK.DB(this.environment, upperMaterial, "upper");
            // One string-light material is shared by all six string-light children, so a single
            // SetFloat or shader change reaches every strand.
            FK.DB(this.environment, stringLightsMaterial, "stringLights/stringLights_001");
            FK.DB(this.environment, stringLightsMaterial, "stringLights/stringLights_002");
            FK.DB(this.environment, stringLightsMaterial, "stringLights/stringLights_003");
            FK.DB(this.environment, stringLightsMaterial, "stringLights/stringLights_004");
            FK.DB(this.environment, stringLightsMaterial, "stringLights/stringLights_005");
            FK.DB(this.environment, stringLightsMaterial, "stringLights/stringLights_006");
            this.EB = TR.JB.BB();
            return this.environment;
        }

        /// <summary>
        /// Passes each material and then the environment to IJ.AB; the shader fields are left as
        /// they are.
        /// </summary>
        protected override void XC()
        {
            IJ.AB((IDisposable)this.ceilingMaterial);
            IJ.AB((IDisposable)floorMaterial);
            IJ.AB((IDisposable)this.lowerMaterial);
            IJ.AB((IDisposable)upperMaterial);
            IJ.AB((IDisposable)this.lightsMaterial);
            IJ.AB((IDisposable)stringLightsMaterial);
            IJ.AB((IDisposable)this.environment);
        }

        /// <summary>
        /// Passes the named shader float to the base class and then to all six materials, so every
        /// part gets the same value.
        /// </summary>
        protected override void UC(string name, float value)
        {
            base.UC(name, value);
            this.ceilingMaterial.OB.SetFloat(name, value);
            floorMaterial.OB.SetFloat(name, value);
            this.lowerMaterial.OB.SetFloat(name, value);
            upperMaterial.OB.SetFloat(name, value);
            this.lightsMaterial.OB.SetFloat(name, value);
            stringLightsMaterial.OB.SetFloat(name, value);
        }

        /// <summary>
        /// Swaps the four surface materials to one replacement shader and the two light materials
        /// to another; WC reverses exactly this mapping.
        /// </summary>
        protected override void VC()
        {
            base.VC();
            Shader surfaceReplacement = LQ.LO.NB;
            Shader lightReplacement = LQ.LO.FB;
            this.ceilingMaterial.OB.shader = surfaceReplacement;
            floorMaterial.OB.shader = surfaceReplacement;
            this.lowerMaterial.OB.shader = surfaceReplacement;
            upperMaterial.OB.shader = surfaceReplacement;
            this.lightsMaterial.OB.shader = lightReplacement;
            stringLightsMaterial.OB.shader = lightReplacement;
        }

        protected override void WC()
        {
            base.WC();
            this.ceilingMaterial.OB.shader = surfaceShader;
            floorMaterial.OB.shader = surfaceShader;
            this.lowerMaterial.OB.shader = surfaceShader;
            upperMaterial.OB.shader = surfaceShader;
            this.lightsMaterial.OB.shader = lightShader;
            stringLightsMaterial.OB.shader = lightShader;
        }
    }

    /// <summary>
    /// Holds the string being edited and its rules: a length range, a per-character regex and
    /// whether an edit is required. It reacts to key codes from the keyboard it subscribes to in
    /// the constructor.
    /// </summary>
    public sealed class TextInput : IDisposable
    {
        private readonly OnScreenKeyboard keyboard;
        private readonly int maxLength;
        private readonly int minLength;
        private readonly Regex allowedCharacters;
        private readonly bool requiresEdit;
        private bool edited;
        private bool hasTyped;
        private string text;

        /// <summary>
        /// Both events start with an empty delegate, so raising them needs no null check.
        /// </summary>
        public event Action<string> TextChanged = delegate { };

        public event Action<string> Submitted = delegate { };

        public TextInput(OnScreenKeyboard keyboard, string initialText, int minLength, int maxLength, string allowedPattern, bool requiresEdit)
        {
            this.keyboard = keyboard;
            this.minLength = minLength;
            this.maxLength = maxLength;
            this.requiresEdit = requiresEdit;
            this.text = initialText;
            // The pattern is tested with IsMatch against each single typed character, so a pattern
            // such as [A-Z0-9] accepts 'Q' and rejects '!'.
            this.allowedCharacters = new Regex(allowedPattern);
            keyboard.KeyPressed += new Action<int>(this.OnKey);
        }

        /// <summary>
        /// Setting Text runs Refresh, which marks the input as edited, so a set from code also
        /// satisfies requiresEdit.
        /// </summary>
        public string Text
        {
            [JF]
            get { return this.text; }
            set
            {
                this.text = value;
                this.Refresh();
            }
        }

        public void Hide(Action onComplete)
        {
            ZC.WC.HB();
            keyboard.Hide(onComplete);
        }

        public void Show(Action onComplete)
        {
            ZC.WC.HB();
            keyboard.Show(onComplete);
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Builds the keyboard view, then enables Done unless an edit is required. The keyboard's
        /// Build turns shift on, so typing starts in upper case.
        /// </summary>
        public void Open()
        {
            keyboard.Build();
            keyboard.SetDoneEnabled(!this.requiresEdit);
        }

        /// <summary>
        /// Handles the first key of a session by replacing the whole initial text instead of
        /// appending to it. Backspace leaves the text empty; any other code becomes that single
        /// character. Refresh then sets shift from the new length, so typing 'A' leaves shift off
        /// and backspace leaves it on.
        /// </summary>
        private void StartTyping(int key)
        {
            if (key == 13)
            {
                return;
            }
            string newText = string.Empty;
            if (key == 8)
            {
                keyboard.IsShifted = true;
            }
            else
            {
                newText = char.ConvertFromUtf32(key);
                keyboard.IsShifted = false;
            }
            this.text = newText;
            this.Refresh();
        }

        /// <summary>
        /// Backspace drops the last character when there is one; any other code is appended only
        /// when CanAppend allows it. When nothing changes (backspace on empty text, a rejected
        /// character or a full text), the method returns before Refresh, so no TextChanged is
        /// raised.
        /// </summary>
        private void ContinueTyping(int key)
        {
            string newText = this.text;
            int code = key;
            if (code == 8)
            {
                if (TextInput.CanDelete(this.text))
                {
                    newText = this.text.Substring(0, this.text.Length - 1);
                }
            }
            else if (TextInput.CanAppend(this.text, key, this.maxLength, this.allowedCharacters))
            {
                newText += char.ConvertFromUtf32(key);
            }
            if (this.text == newText)
            {
                return;
            }
            this.text = newText;
            this.Refresh();
        }

        /// <summary>
        /// Marks the input edited and recomputes Done. Shift is turned on only for empty text, so
        /// the next letter after clearing is upper case. Finally TextChanged is raised with the new
        /// text.
        /// </summary>
        private void Refresh()
        {
            this.edited = true;
            bool valid = TextInput.IsValid(this.text, this.minLength, this.maxLength, this.requiresEdit, this.edited);
            keyboard.SetDoneEnabled(valid);
            keyboard.IsShifted = this.text.Length == 0;
            ZF.BB<string>(this.TextChanged, this.text);
        }

        /// <summary>
        /// Code 13 submits only when IsValid passes and never reaches the typing methods. The first
        /// other key goes to StartTyping and every later one to ContinueTyping; hasTyped is never
        /// reset.
        /// </summary>
        private void OnKey(int key)
        {
            if (key == 13)
            {
                if (TextInput.IsValid(this.text, this.minLength, this.maxLength, this.requiresEdit, this.edited))
                {
                    Submitted(this.text);
                }
                return;
            }
            if (this.hasTyped)
            {
                this.ContinueTyping(key);
                return;
            }
            this.hasTyped = true;
            this.StartTyping(key);
        }

        private static bool CanDelete(string text)
        {
            return text.Length > 0;
        }

        /// <summary>
        /// The length check comes before the character check. With maxLength 3 and text "abc",
        /// nothing more can be typed whatever the pattern.
        /// </summary>
        private static bool CanAppend(string text, int key, int maxLength, Regex allowedCharacters)
        {
            if (text.Length >= maxLength)
            {
                return false;
            }
            string character = char.ConvertFromUtf32(key);
            return allowedCharacters.IsMatch(character);
        }

        /// <summary>
        /// When requiresEdit is set, an edit must have happened first. After that the length range
        /// is inclusive: with min 2 and max 5, "a" fails, "ab" and "abcde" pass and "abcdef" fails.
        /// </summary>
        private static bool IsValid(string text, int minLength, int maxLength, bool requiresEdit, bool edited)
        {
            if (requiresEdit && !edited)
            {
                return false;
            }
            if (text.Length < minLength)
            {
                return false;
            }
            return text.Length <= maxLength;
        }
    }

    /// <summary>
    /// Owns a KeyboardView, keeps the shift state and turns tapped key names into integer codes
    /// raised through KeyPressed. Shift is handled here and never reaches listeners.
    /// </summary>
    public sealed class OnScreenKeyboard : IDisposable
    {
        private readonly KeyboardView view;
        private bool shifted;

        public event Action<int> KeyPressed = delegate { };

        public OnScreenKeyboard()
        {
            this.view = new KeyboardView(new Action<string>(this.OnKeyTapped));
        }

        /// <summary>
        /// Every set redraws the letter labels and the shift key pair, even when the value is
        /// unchanged.
        /// </summary>
        public bool IsShifted
        {
            get { return this.shifted; }
            set
            {
                this.shifted = value;
                if (this.shifted)
                {
                    view.ShowUpperCase();
                }
                else
                {
                    view.ShowLowerCase();
                }
            }
        }

        public void Hide(Action onComplete)
        {
            ZC.WC.HB();
            view.SlideOut(onComplete);
        }

        public void Show(Action onComplete)
        {
            ZC.WC.HB();
            view.SlideIn(onComplete);
        }

        public void Dispose()
        {
            IJ.AB((IDisposable)this.view);
        }

        /// <summary>
        /// Shift is set only after view.Build, because the setter calls into the shift keys and
        /// labels that Build creates.
        /// </summary>
        public void Build()
        {
            view.Build();
            this.IsShifted = true;
        }

        public void SetDoneEnabled(bool enabled)
        {
            if (enabled)
            {
                view.EnableDone();
            }
            else
            {
                view.DisableDone();
            }
        }

        /// <summary>
        /// The four named keys get fixed codes (8, 13, 16, 32). Any other name yields its first
        /// character, upper-cased while shifted. So "q" gives 113 unshifted and 81 shifted, and "7"
        /// gives 55 either way.
        /// </summary>
        private int ToKeyCode(string keyName)
        {
            switch (keyName)
            {
                case "backspace":
                    return 8;
                case "done":
                    return 13;
                case "shift":
                    return 16;
                case "space":
                    return 32;
            }
            if (!IsShifted)
            {
                return (int)keyName[0];
            }
            return (int)keyName.ToUpper()[0];
        }

        /// <summary>
        /// Shift only toggles the state and returns. Every other code, including 8, 13 and 32, is
        /// raised to listeners.
        /// </summary>
        private void OnKeyTapped(string keyName)
        {
            int keyCode = ToKeyCode(keyName);
            if (keyCode == 16)
            {
                IsShifted = !IsShifted;
                return;
            }
            ZF.BB<int>(KeyPressed, keyCode);
        }
    }

    /// <summary>
    /// Builds the keyboard object and gives each key a collider, touch handlers and, where its name
    /// is one character, a label. It animates single keys and the whole keyboard, and reports key
    /// names to the callback given in the constructor.
    /// </summary>
    public sealed class KeyboardView : IDisposable
    {
        private readonly Action<string> keyTapped;
        /// <summary>
        /// Holds exactly 26 slots, one filled by SetupKeys per single-letter key. The case methods
        /// iterate every slot, so each slot must end up filled.
        /// </summary>
        private readonly YHC[] letterLabels;
        /// <summary>
        /// Holds each key's rest position, captured at setup. Press and release tweens are computed
        /// from it, so repeated presses do not drift.
        /// </summary>
        private readonly Dictionary<OD, Vector3> keyPositions;
        private OD doneOffKey;
        private OD doneOnKey;
        private OD keyboard;
        private HM keyMaterial;
        private OD shiftOffKey;
        private OD shiftOnKey;

        public KeyboardView(Action<string> keyTapped)
        {
            this.keyTapped = keyTapped;
            this.letterLabels = new YHC[26];
            this.keyPositions = new Dictionary<OD, Vector3>();
        }

        /// <summary>
        /// Eases the keyboard's y to VHG.PB over 0.3 seconds from wherever it sits; after Build
        /// that starting y is twice VHG.PB.
        /// </summary>
        public void SlideIn(Action onComplete)
        {
            OD root = this.keyboard;
            System.Nullable<float> duration = new System.Nullable<float>(0.3f);
            System.Nullable<float> targetY = new System.Nullable<float>((float)VHG.PB);
            NJ.JB(root, default(System.Nullable<float>), global::iTween.EaseType.easeOutQuad, default(System.Nullable<bool>), (Vector3[])null, default(System.Nullable<Vector3>), duration, default(System.Nullable<float>), targetY, default(System.Nullable<float>), (string)null, global::iTween.LoopType.none, onComplete, (Action)null);
        }

        /// <summary>
        /// Works in two stages. First it eases for 0.1 seconds to the current MM minus a scaled 40.
        /// Then SlideOutStep.Finish eases to twice VHG.PB over 0.3 seconds, and only after that is
        /// onComplete called.
        /// </summary>
        public void SlideOut(Action onComplete)
        {
            KeyboardView.SlideOutStep step = new KeyboardView.SlideOutStep();
            step.OnComplete = onComplete;
            step.View = this;
            OD root = this.keyboard;
            System.Nullable<float> duration = new System.Nullable<float>(0.1f);
            System.Nullable<float> targetY = new System.Nullable<float>(this.keyboard.MM - (float)OG.BB(OG.BB(40f)));
            NJ.JB(root, default(System.Nullable<float>), global::iTween.EaseType.easeInOutQuad, default(System.Nullable<bool>), (Vector3[])null, default(System.Nullable<Vector3>), duration, default(System.Nullable<float>), targetY, default(System.Nullable<float>), (string)null, global::iTween.LoopType.none, new Action(step.Finish), (Action)null);
        }

        /// <summary>
        /// Flips the shift key pair through RM and SM, the reverse of ShowUpperCase, then
        /// lower-cases every letter label's text in place.
        /// </summary>
        public void ShowLowerCase()
        {
            this.shiftOnKey.RM(0f);
            shiftOffKey.SM(0f);
            foreach (YHC label in this.letterLabels)
            {
                label.DU = label.DU.ToLower();
            }
        }

        public void Dispose()
        {
            IJ.AB((IDisposable)this.keyMaterial);
            IJ.AB((IDisposable)this.keyboard);
        }

        public void ShowUpperCase()
        {
            this.shiftOnKey.SM(0f);
            shiftOffKey.RM(0f);
            foreach (YHC label in this.letterLabels)
            {
                label.DU = label.DU.ToUpper();
            }
        }

        public void DisableDone()
        {
            this.doneOnKey.RM(0f);
            this.doneOffKey.SM(0f);
        }

        public void EnableDone()
        {
            this.doneOnKey.SM(0f);
            this.doneOffKey.RM(0f);
        }

        /// <summary>
        /// Creates the keyboard root, turns it 180 degrees about z and places it at half of VHG.SB
        /// in x and twice VHG.PB in y, the y SlideOutStep.Finish returns it to. The key material is
        /// built before SetupKeys because every key receives it.
        /// </summary>
        public void Build()
        {
            this.keyboard = LQ.CO.CB.BB(default(System.Nullable<Vector3>), default(System.Nullable<Quaternion>), default(System.Nullable<float>), (KJ)null, (string)null, (OD)null, default(System.Nullable<Vector3>), false);
            NG scale = NG.BB(0.5f);
            float centerX = (float)VHG.SB / 2f;
            int offscreenY = VHG.PB * 2;
            this.keyboard.EM = ZJ.KB(new Vector3(0f, 0f, 180f));
            this.keyboard.CM = new Vector3(centerX, (float)offscreenY, 50f);
            this.keyboard.FM = new Vector3((float)NG.BB(scale), (float)NG.BB(scale), (float)NG.BB(scale));
            CN keysTexture = LQ.KQ.CC;
            this.keyMaterial = new IM(LQ.LO.AB, keysTexture, (string)null).LB();
            OD background = FK.HB(this.keyboard, "background");
            FK.DB(background, this.keyMaterial);
            background.XL = OL.FB;
            OD keys = FK.HB(this.keyboard, "keys");
            // RM is applied to key_backspaceOff before setup; SetupKeys still gives it handlers
            // like any other child.
            FK.HB(keys, "key_backspaceOff").RM(0f);
            this.SetupKeys(keys);
            // These four lookups come last. ShowUpperCase, ShowLowerCase, EnableDone and
            // DisableDone use them, so none of those may run before Build finishes.
            this.doneOnKey = FK.HB(keys, "key_doneOn");
            this.doneOffKey = FK.HB(keys, "key_doneOff");
            this.shiftOnKey = FK.HB(keys, "key_shiftOn");
            this.shiftOffKey = FK.HB(keys, "key_shiftOff");
        }

        /// <summary>
        /// GetComponentsInChildren&lt;Transform&gt; returns the root's own Transform along with
        /// every descendant, which is why the root is skipped. Only names that are one character
        /// long after "key_" get a label, and only non-digit labels are stored for case switching.
        /// So "key_a" gets a stored label, "key_7" a label but no slot, and "key_doneOn" no label.
        /// </summary>
        private void SetupKeys(OD keysRoot)
        {
            Transform[] children = ((ND)keysRoot).TL.GetComponentsInChildren<Transform>();
            int letterCount = 0;
            foreach (Transform child in children)
            {
                // A new handler per key keeps each key's touch callbacks bound to that key.
                KeyboardView.KeyHandler handler = new KeyboardView.KeyHandler();
                handler.View = this;
                handler.Key = new BN(child.gameObject);
                if (((object)handler.Key).Equals(keysRoot))
                {
                    continue;
                }
                // Dictionary.Add throws ArgumentException if the same key object comes up twice.
                this.keyPositions.Add((OD)handler.Key, ((QD)handler.Key).YL);
                ((QD)handler.Key).XL = OL.FB;
                FK.DB((OD)handler.Key, this.keyMaterial);
                ((QD)handler.Key).PM<BoxCollider>();
                NB touch = ((QD)handler.Key).PM<NB>();
                touch.AI += new Action<Vector3>(handler.OnPressed);
                touch.IK += new Action<Vector3>(handler.OnReleased);
                string keyName = ((QD)handler.Key).AM.Replace("key_", "");
                if (keyName.Length > 1)
                {
                    continue;
                }
                YHC label = YHC.XR("Label", keyName, null, LQ.JN.FB, new System.Nullable<float>(NG.BB(NG.BB(32f))), null, default(System.Nullable<IG>), default(System.Nullable<float>), default(System.Nullable<float>), default(System.Nullable<float>), new System.Nullable<Color>(Color.black), default(System.Nullable<Color>), new System.Nullable<float>(NG.BB(NG.BB(37.12f))), null, new System.Nullable<GHC>(GHC.HB), new System.Nullable<XHC>(XHC.BB), new System.Nullable<ZHC>(ZHC.FB), default(System.Nullable<float>), default(System.Nullable<float>), default(System.Nullable<float>), default(System.Nullable<float>), default(System.Nullable<Color>), default(System.Nullable<float>), default(System.Nullable<float>), default(System.Nullable<float>), null, null, false);
                label.BM = (OD)handler.Key;
                label.YL = IG.LB(new IG(0f, 8f));
                label.IM = 1f;
                if (char.IsDigit(keyName[0]))
                {
                    continue;
                }
                // A 27th letter key would throw IndexOutOfRangeException here.
                this.letterLabels[letterCount++] = label;
            }
        }

        /// <summary>
        /// Tweens the key back to its recorded rest x and y over 0.06 seconds.
        /// </summary>
        private void ReleaseKey(OD key)
        {
            Vector3 restPosition = this.keyPositions[key];
            NJ.XB(key, true);
            OD target = key;
            System.Nullable<float> duration = new System.Nullable<float>(0.06f);
            NJ.JB(target, default(System.Nullable<float>), global::iTween.EaseType.linear, new System.Nullable<bool>(true), (Vector3[])null, default(System.Nullable<Vector3>), duration, new System.Nullable<float>(restPosition.x), new System.Nullable<float>(restPosition.y), default(System.Nullable<float>), (string)null, global::iTween.LoopType.none, (Action)null, (Action)null);
        }

        /// <summary>
        /// Tweens the key 3 scaled units off its rest position in both x and y. It then strips
        /// "key_", "Off" and "On" from the object name and reports the result, so "key_doneOn" and
        /// "key_doneOff" both report "done". The name is reported on press, not on release.
        /// </summary>
        private void PressKey(OD key)
        {
            Vector3 restPosition = this.keyPositions[key];
            NJ.XB(key, true);
            OD target = key;
            string keyName;
            System.Nullable<float> duration = new System.Nullable<float>(0.06f);
            System.Nullable<float> pressedX = new System.Nullable<float>(restPosition.x - (float)NG.BB(NG.BB(3f)));
            System.Nullable<float> pressedY = new System.Nullable<float>(restPosition.y - (float)OG.BB(OG.BB(3f)));
            NJ.JB(target, default(System.Nullable<float>), global::iTween.EaseType.linear, new System.Nullable<bool>(true), (Vector3[])null, default(System.Nullable<Vector3>), duration, pressedX, pressedY, default(System.Nullable<float>), (string)null, global::iTween.LoopType.none, (Action)null, (Action)null);
            keyName = key.AM.Replace("key_", "").Replace("Off", "").Replace("On", "");
            keyTapped(keyName);
        }

        /// <summary>
        /// Carries the view and the caller's callback into the second stage of SlideOut.
        /// </summary>
        private sealed class SlideOutStep
        {
            public KeyboardView View;
            public Action OnComplete;

            public SlideOutStep()
            {
            }

            public void Finish()
            {
                OD root = View.keyboard;
                System.Nullable<float> duration = new System.Nullable<float>(0.3f);
                System.Nullable<float> targetY = new System.Nullable<float>((float)(VHG.PB * 2));
                NJ.JB(root, default(System.Nullable<float>), global::iTween.EaseType.easeInQuad, default(System.Nullable<bool>), (Vector3[])null, default(System.Nullable<Vector3>), duration, default(System.Nullable<float>), targetY, default(System.Nullable<float>), (string)null, global::iTween.LoopType.none, this.OnComplete, (Action)null);
            }
        }

        /// <summary>
        /// Ties one key's touch events to PressKey and ReleaseKey; the touch position argument is
        /// not used.
        /// </summary>
        private sealed class KeyHandler
        {
            public BN Key;
            public KeyboardView View;

            public KeyHandler()
            {
            }

            public void OnPressed(Vector3 position)
            {
                this.View.PressKey(Key);
            }

            public void OnReleased(Vector3 position)
            {
                this.View.ReleaseKey(Key);
            }
        }
    }

    /// <summary>
    /// Each getter builds a new OH on every access from four numbers passed through NG.BB and
    /// OG.BB. The first pair steps by 120 and 122 between cells, equal to the second pair, so the
    /// cells sit edge to edge. Row0Col2 at 240 is the smaller 97 by 98.
    /// </summary>
    public static class GridSpriteRects
    {
        public static OH Row1Col1
        {
            get { return OH.EB(NG.BB(120f), OG.BB(122f), NG.BB(120f), OG.BB(122f), false); }
        }

        public static OH Row1Col0
        {
            get { return OH.EB(NG.BB(0f), OG.BB(122f), NG.BB(120f), OG.BB(122f), false); }
        }

        public static OH Row0Col1
        {
            get { return OH.EB(NG.BB(120f), OG.BB(0f), NG.BB(120f), OG.BB(122f), false); }
        }

        public static OH Row0Col2
        {
            get { return OH.EB(NG.BB(240f), OG.BB(0f), NG.BB(97f), OG.BB(98f), false); }
        }

        public static OH Row0Col0
        {
            get { return OH.EB(NG.BB(0f), OG.BB(0f), NG.BB(120f), OG.BB(122f), false); }
        }
    }

    /// <summary>
    /// Icon's first number, 303, equals Banner's third, so the icon region begins where the banner
    /// region ends.
    /// </summary>
    public static class HeaderSpriteRects
    {
        public static OH Icon
        {
            get { return OH.EB(NG.BB(303f), OG.BB(5f), NG.BB(66f), OG.BB(68f), false); }
        }

        public static OH Banner
        {
            get { return OH.EB(NG.BB(0f), OG.BB(0f), NG.BB(303f), OG.BB(102f), false); }
        }
    }

    /// <summary>
    /// The regions butt against each other. SquareButtonA runs from 196 to 282, where WideButtonA
    /// starts; WideButtonA ends at 374, where Divider starts; Divider ends at 398, where
    /// WideButtonB starts. SquareButtonB and SquareButtonC sit at 422, Panel's third number,
    /// stacked 86 apart.
    /// </summary>
    public static class PanelSpriteRects
    {
        public static OH Divider
        {
            get { return OH.EB(NG.BB(374f), OG.BB(154f), NG.BB(24f), OG.BB(78f), false); }
        }

        public static OH WideButtonB
        {
            get { return OH.EB(NG.BB(398f), OG.BB(172f), NG.BB(92f), OG.BB(84f), false); }
        }

        public static OH WideButtonA
        {
            get { return OH.EB(NG.BB(282f), OG.BB(154f), NG.BB(92f), OG.BB(84f), false); }
        }

        public static OH Panel
        {
            get { return OH.EB(NG.BB(0f), OG.BB(0f), NG.BB(422f), OG.BB(154f), false); }
        }

        public static OH SquareButtonA
        {
            get { return OH.EB(NG.BB(196f), OG.BB(154f), NG.BB(86f), OG.BB(86f), false); }
        }

        public static OH SquareButtonB
        {
            get { return OH.EB(NG.BB(422f), OG.BB(0f), NG.BB(86f), OG.BB(86f), false); }
        }

        public static OH SquareButtonC
        {
            get { return OH.EB(NG.BB(422f), OG.BB(86f), NG.BB(86f), OG.BB(86f), false); }
        }
    }

    /// <summary>
    /// MediumBarA starts at 72 with a height of 74 and so ends at 146, where SmallBarA and
    /// SmallBarB begin. Slim spans 0 to 30, beside MediumBarB at 34.
    /// </summary>
    public static class BarSpriteRects
    {
        public static OH Slim
        {
            get { return OH.EB(NG.BB(0f), OG.BB(2f), NG.BB(30f), OG.BB(70f), false); }
        }

        public static OH SmallBarA
        {
            get { return OH.EB(NG.BB(2f), OG.BB(146f), NG.BB(72f), OG.BB(24f), false); }
        }

        public static OH SmallBarB
        {
            get { return OH.EB(NG.BB(78f), OG.BB(146f), NG.BB(74f), OG.BB(28f), false); }
        }

        public static OH TallPanel
        {
            get { return OH.EB(NG.BB(182f), OG.BB(0f), NG.BB(72f), OG.BB(140f), false); }
        }

        public static OH WideBar
        {
            get { return OH.EB(NG.BB(2f), OG.BB(174f), NG.BB(234f), OG.BB(82f), false); }
        }

        public static OH MediumBarA
        {
            get { return OH.EB(NG.BB(2f), OG.BB(72f), NG.BB(178f), OG.BB(74f), false); }
        }

        public static OH MediumBarB
        {
            get { return OH.EB(NG.BB(34f), OG.BB(0f), NG.BB(148f), OG.BB(72f), false); }
        }
    }

    /// <summary>
    /// Hide's callback is optional here, while Show's callback and IHideableView's Hide callback
    /// must be passed.
    /// </summary>
    public interface IShowHideView : QCB, IDisposable
    {
        void Hide(Action onComplete = null);
        void Show(Action onComplete);
    }

    public interface IRefreshable : IDisposable
    {
        void Refresh();
    }

    /// <summary>
    /// Calls chain in order: From gives a target whose Over gives a step, while the builder's own
    /// Over skips From. A step then takes callbacks through Then and starts with Run.
    /// </summary>
    public interface ISequenceBuilder<T> where T : PDG
    {
        ISequenceTarget<T> From(QDG source);
        ISequenceStep<T> Over(float duration, Action onComplete);
    }

    public interface ISequenceTarget<T> where T : PDG
    {
        ISequenceStep<T> Over(float duration, Action onComplete = null);
    }

    /// <summary>
    /// Six consecutive values from 0, so a Stage casts straight to a zero-based index.
    /// </summary>
    public enum Stage
    {
        First = 0,
        Second = 1,
        Third = 2,
        Fourth = 3,
        Fifth = 4,
        Sixth = 5
    }

    public interface IPayloadView : QCB, IDisposable
    {
        ITypedPayload Payload { get; }
        void Send();
    }

    public interface ISequenceStep<T> where T : PDG
    {
        FJB Then(Action<T> step);
        void Run();
    }

    /// <summary>
    /// Show takes an optional nullable delay, while Hide takes a plain float that defaults to 0;
    /// State reports the element's current ElementState.
    /// </summary>
    public interface IAnimatedElement : IDisposable
    {
        void Start();
        void Stop();
        void Show(System.Nullable<float> delay = default(System.Nullable<float>));
        void Hide(float delay = 0f);
        ElementState State { get; }
    }

    public enum Level
    {
        Low = 0,
        Medium = 1,
        High = 2
    }

    /// <summary>
    /// Serialises the payload to raw bytes; ITypedPayload adds a one-byte type id alongside.
    /// </summary>
    public interface IPayload
    {
        byte[] ToBytes();
    }

    public interface IHideableView : QCB, IDisposable
    {
        void Hide(Action onComplete);
    }

    public interface IResettable
    {
        void Reset();
    }

    public interface ITypedPayload : IPayload
    {
        byte TypeId { get; }
    }

    /// <summary>
    /// Takes two kinds of value: an int through SetValue and a ushort through SetCode.
    /// </summary>
    public interface INumberDisplay : IDisposable
    {
        HM Material { get; }
        void Build();
        void SetValue(int value);
        void SetCode(ushort code);
        void SetParent(KJ parent);
        void Show();
        void Hide();
    }

    /// <summary>
    /// AddDelayed defaults to a 0.1 second delay.
    /// </summary>
    public interface IElementQueue
    {
        void Add(IAnimatedElement element);
        void Remove(IAnimatedElement element);
        void Clear();
        void AddDelayed(IAnimatedElement element, float delay = 0.1f);
    }

    public interface IUpdatable : IDisposable
    {
        void Update();
    }

    public interface IPausable
    {
        void Pause();
        void Resume();
    }

    /// <summary>
    /// Values run from Idle through showing and hiding states to Disposed, numbered 0 to 5.
    /// </summary>
    public enum ElementState
    {
        Idle = 0,
        Showing = 1,
        Shown = 2,
        Hiding = 3,
        Hidden = 4,
        Disposed = 5
    }
}
