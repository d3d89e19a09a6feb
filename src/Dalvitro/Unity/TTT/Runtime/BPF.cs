/*
 * Builds pieces of interface under a parent object and a dialog that shows trophies won. BPF holds
 * extension methods on OD that create panels, buttons, images, titles and timers with preset
 * fonts, sizes, masks and delays; the button makers hand the click action to ZH.JB. BQF keeps a
 * format string with an optional size and position and resolves its {{key}} placeholders the first
 * time Text is read. LQF builds its dialog in KS, shows it in JS with a fade and a tween, hides it
 * in AP and releases everything in DR. PQF drives a countdown, and its countdown steps are skipped
 * when hasCountdown is false.
 */
using System;
using System.Text.RegularExpressions;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Extension methods on OD; each one creates an object under the parent and returns it so the
    /// caller can adjust it further.
    /// </summary>
    public static class BPF
    {
        public static HAC Background(this OD parent, int rows = 22, int columns = 15, IG localPosition = default(IG), float zIndex = 0f, string name = "Black Panel")
        {
            // The defaults of 22 rows and 15 columns are handed to HAC.CT unchanged; the arguments
            // are passed in a different order than this method declares them.
            return HAC.CT(localPosition, rows, columns, parent, name, zIndex);
        }
        
        /// <summary>
        /// The default zIndex of 2 is higher than the 0 used by Background, GridBackground and
        /// VerticalBackground.
        /// </summary>
        public static AI Button(this OD parent, Action onClick, IG localPosition = default(IG), MK? size = null, KJ color = null, float zIndex = 2f, string name = "ClickablePlane")
        {
            var button = new AI(name, null, localPosition, parent, color, zIndex);
            var s = size ?? default(MK);
            // When a size is given, width and height come from it, and depth stays 1 so the plane
            // keeps its scale on Z.
            if (size.HasValue)
                button.FM = new Vector3(s.DB, s.CB, 1f);
            // The click action is registered only after the scale has been set.
            ZH.JB(button, onClick);
            return button;
        }
        

        public static LL CloseButton(this OD parent, Material contentMaterial, Action onClick, MM mask = MM.None, IG? position = null, UH? size = null, float preLoadDelay = 2f, IG localPosition = default(IG), string name = "CloseButton")
        {
            // When no size is given, a 68 by 68 UH goes through UH.CB. When no position is given,
            // MG(0, 60) goes through MG.CB. The localPosition and position arguments reach LL.XR
            // as two separate values.
            var closeButton = LL.XR(contentMaterial, UH.CB(size ?? new UH(68f, 68f)), null, name, localPosition, position ?? MG.CB(new MG(0f, 60f)), null, false, preLoadDelay, parent, 1f, mask, 1f);
            ZH.JB(closeButton, onClick);
            return closeButton;
        }
        
        public static DBC ContinueButton(this OD parent, string text, Action onClick, MM mask = MM.Blue, IG localPosition = default(IG), float preLoadDelay = 2f, string name = "ContinueButton")
        {
            // Because mask is an MM, this call resolves to the public TextButton overload, not to
            // the one that takes a BAC font.
            return parent.TextButton(text, mask, onClick, preLoadDelay, localPosition, name);
        }
        
        public static DBC FancyTitle(this OD parent, string text, float preLoadDelay = 2f, IG localPosition = default(IG), MM mask = MM.Blue, string name = "FancyTitle")
        {
            // Uses font CAC.QB at size 111 and padding 4.44, each run twice through NG.BB. The
            // colour comes from DBC.KU(mask). The delay is preLoadDelay plus DBC.JU(0.1f), so the
            // default is 2 + DBC.JU(0.1f).
            return DBC.XR(name, text, CAC.QB, null, NG.BB(NG.BB(111f)), parent, localPosition, null, preLoadDelay + DBC.JU(0.1f), null, null, null, null, null, DBC.KU(mask), null, null, 10.931818f, null, null, NG.BB(NG.BB(4.44f)), null, null, null, null, null, null, false);
        }
        
        public static LL Image(this OD parent, Material contentMaterial, OH? imageDTO = null, IG localPosition = default(IG), MK? size = null, Vector3 offset = default(Vector3), float preLoadDelay = 2f, float defaultWidth = 1f, string name = "Picture", MM mask = MM.None)
        {
            LL image;
            // Without imageDTO, the size falls back to ED.AB of the material's main texture. With
            // imageDTO, the LL.XR overload that takes the DTO and defaultWidth is used instead.
            if (imageDTO == null)
            {
                image = LL.XR(contentMaterial, size ?? ED.AB(contentMaterial.mainTexture), null, name, localPosition, null, null, false, preLoadDelay, parent, 1f, mask, 1f);
            }
            else
            {

                image = LL.XR(contentMaterial, imageDTO.Value, null, name, localPosition, null, preLoadDelay, parent, defaultWidth, mask, 1f);

            }

            // The offset is applied after either branch, so both kinds of image receive it.
            image.EM = ZJ.KB(offset);
            return image;
        }
        
        public static HAC GridBackground(this OD parent, float horizontalRedBlackLimit, bool reverseBs = false, int rows = 24, int columns = 15, IG localPosition = default(IG), float zIndex = 0f, Material gridMaterial = null, Material gridShaderPanelMaterial = null, string name = "Horizontal Red Black Panel")
        {
            // A gridMaterial passed in is changed in place by the SetTexture and SetFloat calls
            // below; a new material is made from LQ.LO.JO.GB only when none is given.
            var gridContent = gridMaterial ?? new Material(LQ.LO.JO.GB);

            // reverseBs swaps MO.AB and MO.DB between _MainTex and _SubTex. A panel material that
            // is not supplied is built from whichever texture became _MainTex.
            if (reverseBs)
            {
                gridContent.SetTexture("_MainTex", LQ.KQ.OO.MO.AB);
                gridContent.SetTexture("_SubTex", LQ.KQ.OO.MO.DB);
                gridShaderPanelMaterial = gridShaderPanelMaterial ?? LL.FS(LQ.KQ.OO.MO.AB, LQ.LO.BB);
            }
            else
            {
                gridContent.SetTexture("_MainTex", LQ.KQ.OO.MO.DB);
                gridContent.SetTexture("_SubTex", LQ.KQ.OO.MO.AB);
                gridShaderPanelMaterial = gridShaderPanelMaterial ?? LL.FS(LQ.KQ.OO.MO.DB, LQ.LO.BB);
            }

            // horizontalRedBlackLimit goes to the shader's _YVert; VerticalBackground uses _XVert
            // instead.
            gridContent.SetFloat("_YVert", horizontalRedBlackLimit);
            return HAC.XR(localPosition, rows, columns, gridContent, name, parent, zIndex, gridShaderPanelMaterial);
        }
        
        public static LL IconGraphic(this OD parent, OH onlineIconDTO, Material iconMaterial, MM mask = MM.LightBlue, float preLoadDelay = 2f, IG localPosition = default(IG), string name = "Icon")
        {
            // Uses the same LL.XR overload as Image with a DTO, with LightBlue as the default
            // mask.
            return LL.XR(iconMaterial, onlineIconDTO, null, name, localPosition, null, preLoadDelay, parent, 1f, mask, 1f);

        }
        
        public static DBC NoButton(this OD parent, string text, Action onClick, IG localPosition = default(IG), float preLoadDelay = 2f, string name = "NoButton", LAC? hAlign = LAC.Right, CBC? vAlign = CBC.Right, EBC? state = EBC.Default, float? width = null)
        {
            // Font size 72, default width 230 and padding 4.32 are each run twice through NG.BB.
            // NoButton defaults to Right alignment and YesButton to Left; otherwise the two are
            // the same.
            return parent.TextButton(text, CAC.PB, NG.BB(NG.BB(72f)), width ?? NG.BB(NG.BB(230f)), NG.BB(NG.BB(4.32f)), onClick, preLoadDelay, localPosition, hAlign, vAlign, state, name);
        }

        /// <summary>
        /// This overload has no access modifier, so it is private. It is told apart from the public
        /// one by its third parameter, a BAC font rather than an MM mask. It takes an explicit
        /// width and alignment, while the public overload takes a colour from the mask.
        /// </summary>
        static DBC TextButton(this OD parent, string text, BAC font, float fontSize, float width, float padding = 0f, Action onClick = null,  float preLoadDelay = 2f, IG localPosition = default(IG), LAC? hAlign = null, CBC? vAlign = null, EBC? state = null, string name = "TextButton")
        {
            var button = DBC.XR(name, text, font, null, fontSize, parent, localPosition, null, preLoadDelay + DBC.JU(0.1f), null, null, null, width, null, hAlign, vAlign, state, 16f, null, null, padding, null, null, null, null, null, null, false);
            ZH.JB(button, onClick);
            return button;
        }
        
        public static DBC TextButton(this OD parent, string text, MM mask = MM.Blue, Action onClick = null, float preLoadDelay = 2f, IG localPosition = default(IG), string name = "TextButton")
        {
            // The same font, size and padding as NoButton and YesButton, but the width is null and
            // the colour comes from DBC.KU(mask).
            var button = DBC.XR(name, text, CAC.PB, null, NG.BB(NG.BB(72f)), parent, localPosition, null, preLoadDelay + DBC.JU(0.1f), null, null, null, null, null, DBC.KU(mask), null, null, 16f, null, null, NG.BB(NG.BB(4.32f)), null, null, null, null, null, null, false);
            ZH.JB(button, onClick);
            return button;
        }
        
        public static PQF TextTimer(this OD parent, Action onProgressCompleted, float progressDurationSeconds = 0.5f, int soundCountdown = 5, float progressDelaySeconds = 1f, Vector3 localPosition = default(Vector3), Vector3? scale = null, float preLoadDelay = 2f, Quaternion cameraRotation = default(Quaternion), Vector3 cameraPosition = default(Vector3), bool cameraFollowPositionOnly = true, bool cameraFadeScaleIn = false, string name = "Timer/Countdown")
        {
            // The default scale is 0.38 on X and on Y, passed through NG.BB and OG.BB
            // respectively, and 1 on Z. IM is set from preLoadDelay in the initializer, so it is
            // assigned after the constructor has run.
            var timer = new PQF(name, soundCountdown, parent, onProgressCompleted, progressDelaySeconds, cameraPosition, null, scale ?? new Vector3(NG.BB(NG.BB(0.38f)), OG.BB(OG.BB(0.38f)), 1f), localPosition, cameraRotation, cameraFollowPositionOnly, cameraFadeScaleIn) { IM = preLoadDelay };
            // Passing the same value as current and maximum starts the countdown full; with the
            // default 0.5, duration and countdown.TB both become 0.5. When the timer has no
            // countdown, SetProgress does nothing.
            timer.SetProgress(progressDurationSeconds, progressDurationSeconds);
            return timer;
        }
        
        public static HAC VerticalBackground(this OD parent, float verticalRedBlackLimit, bool reverseBs = false, int rows = 22, int columns = 15, float zIndex = 0f, IG localPosition = default(IG), string name = "Vertical Red Black Panel")
        {
            // This method always makes a new material from LQ.LO.JO.MB. Its texture choice is the
            // opposite of GridBackground's: when not reversed, MO.AB is _MainTex here, while
            // GridBackground uses MO.DB.
            var gridContent = new Material(LQ.LO.JO.MB);

            if (reverseBs)
            {
                gridContent.SetTexture("_MainTex", LQ.KQ.OO.MO.DB);
                gridContent.SetTexture("_SubTex", LQ.KQ.OO.MO.AB);
            }
            else
            {
                gridContent.SetTexture("_MainTex", LQ.KQ.OO.MO.AB);
                gridContent.SetTexture("_SubTex", LQ.KQ.OO.MO.DB);
            }
            
            gridContent.SetFloat("_XVert", verticalRedBlackLimit);
            return HAC.XR(localPosition, rows, columns, gridContent, name, parent, zIndex, null);
        }
        
        public static DBC YesButton(this OD parent, string text, Action onClick, IG localPosition = default(IG), float preLoadDelay = 2f, string name = "YesButton", LAC? hAlign = LAC.Left, CBC? vAlign = CBC.Left, EBC? state = EBC.Default, float? width = null)
        {
            return parent.TextButton(text, CAC.PB, NG.BB(NG.BB(72f)), width ?? NG.BB(NG.BB(230f)), NG.BB(NG.BB(4.32f)), onClick, preLoadDelay, localPosition, hAlign, vAlign, state, name);
        }
    }

    /// <summary>
    /// Being a struct, the text cached by Text stays in the instance that was read. A copy taken
    /// before that first read resolves the placeholders again on its own.
    /// </summary>
    public struct BQF
    {
        private string text;
        
        private readonly string format;
        
        /// <summary>
        /// The lazy .+? stops at the first closing braces. For example, "Play {{Name}} now" yields
        /// the key "Name" and the whole match "{{Name}}".
        /// </summary>
        private static readonly Regex KeyPattern = new Regex("({{(?<key>.+?)}})");

        public int? Size { get; private set; }

        public string Text => text ?? (text = Resolve());

        public int? X { get; private set; }

        public int? Y { get; private set; }

        public BQF(string format)
        {
            // Assigning default first makes every field definitely assigned before the
            // auto-property setters run, as a struct constructor requires. This overload leaves
            // Size, X and Y null.
            this = default(BQF);
            this.format = format;
        }
        
        public BQF(string format, int? size = default (int?), int? x = default (int?), int? y = default (int?))
        {
            this = default(BQF);
            this.format = format;
            Size = size;
            X = x;
            Y = y;
        }
        
        public BQF Format(params object[] args)
        {
            // Formats the already resolved text with XJ.BB and stores the result in the cache, so
            // later reads of Text return the formatted string. A second call formats that result
            // again. The method returns a copy, so a call made on a temporary keeps the result
            // only in the returned value.
            text = XJ.BB(Text, args);
            return this;
        }
        
        public IG ToPosition(int x, int y)
        {
            // X and Y override the given arguments. For example, with X = 10 and Y null,
            // ToPosition(250, 61) uses (10, 61). This method goes through EG.CB, while
            // ToLayoutPosition goes through MG.CB.
            return EG.CB(new EG(X ?? x, Y ?? y));
        }
        
        public IG ToLayoutPosition(int x, int y)
        {
            return MG.CB(new MG(X ?? x, Y ?? y));
        }
        
        public int XOrDefault(int defaultValue)
        {
            return X ?? defaultValue;
        }
        
        public int YOrDefault(int defaultValue)
        {
            return Y ?? defaultValue;
        }
        
        private string Resolve()
        {
            return KeyPattern.Replace(format, ReplaceKey);
        }
		
        private static string ReplaceKey(Match match)
        {
            // The key is lower-cased, so the placeholder matches regardless of letter case. Only
            // "gameservice" is replaced, by MD.DB<PU>().TB; any other placeholder is returned
            // unchanged, braces included.
            string key = match.Groups["key"].Value.ToLower();
            if (!(key == "gameservice"))
            {
                return match.Value;
            }
            return MD.DB<PU>().TB;
        }
    }
    
    /// <summary>
    /// A dialog showing the trophies won, the boost and reputation gained, and a button to continue.
    /// </summary>
    public sealed class LQF : CPE<GQF>, RX, IQF, MX, BW, IDisposable
    {
        /// <summary>
        /// Given by the constructor; it is shown in JS, hidden in AP and released in DR.
        /// </summary>
        private readonly ET wonLabel;
        private readonly NQF dto;
        private readonly JOF language;
        /// <summary>
        /// Assigned only in JS, so AP must not run before JS.
        /// </summary>
        private XID.WID fade;
        private OD dialog;
        private HAC panel;
        private HQF[] trophies;
        private HM trophyMaterials;
        private HM graphicMaterials;
        
        public LQF(GQF content, NQF dto, ET isWonLabel, JOF lang) : base(content)
        {
            this.dto = dto;
            this.wonLabel = isWonLabel;
            this.language = lang;
            // The content gets a reference back to this dialog before content.CG is handed to ZCB.
            content.RD = this;
            this.ZCB(new Action(content.CG));
        }
        
        public void AP(Action callback)
        {
            DQ();
            this.XCB();
            // The closing tween runs with easeInQuad for 0.4, and the callback runs only after EQ,
            // once that tween completes.
            fade.CB(0f, 0.4f);
            TR.MB.ED().WB(0f);
            wonLabel.DB();
            NJ.JB(dialog, null, global::iTween.EaseType.easeInQuad, null, null, null, 0.4f, null, (float) NBG.PB, null, null, global::iTween.LoopType.none, () =>
            {
                EQ();
                callback();
            }, null);
        }

        private void CreateBoost()
        {
            // Both the boost graphic and its text are placed from dto.YB. For example, with YB 100
            // the graphic sits at (34, 100) and the text at (108, 152). The text lines up with the
            // reputation text, which also uses YB + 52.
            float num = dto.YB;
            LL image;
            string name = "BoostGraphic";
            Material contentMaterial = graphicMaterials.OB;
            OH imageDTO = YOE.AB;
            OD parent = panel;
            image = LL.XR(contentMaterial, imageDTO, null, name, MG.CB(new MG(34f, num)), null, 5f, parent, 1f, MM.None, 1f);
            // The graphic is shrunk to 85% of the scale that LL.XR gave it.
            image.FM = image.FM * 0.85f;
            DBC.XR("BoostText", dto.SB, null, LQ.JN.DB, NG.BB(NG.BB(40f)), panel, MG.CB(new MG(108f, num + 52f)), null, 5f + DBC.JU(0.1f), null, Color.white, null, NG.BB(NG.BB(95f)), null, LAC.Center, CBC.Left, EBC.Default, null, null, null, NG.BB(NG.BB(4f)), null, null, null, null, null, null, false);
        }
      
        private void CreateContinueButton()
        {

            string name = "ContinueButton";
            DBC textButton;
            // The label comes from the language entry's BQF, so any {{gameservice}} placeholder in
            // it is resolved here.
            BQF continueButton = language.CB;
            string text = continueButton.Text;
            BAC fonts = CAC.PB;
            OD parent = dialog;
            float? size = NG.BB(NG.BB(72f));
            IG? localPosition = MG.CB(new MG(468f, dto.TB));
            float? num = 5f;
            // The button is attached to dialog rather than panel, at (468, dto.TB). Its click goes
            // to ZH.KB with VE.CG, not to ZH.JB like the BPF buttons.
            textButton = DBC.XR(name, text, fonts, null, size, parent, localPosition, null, 5f + DBC.JU(0.1f), null, null, null, NG.BB(NG.BB(280f)), null, LAC.Center, CBC.Left, EBC.Default, num, null, null, NG.BB(NG.BB(4.32f)), null, null, null, null, null, null, false);
            ZH.KB(textButton, VE.CG);
        }
        
        private HAC CreatePanel()
        {
            IG localPositon = MG.CB(new MG(0f, 0f));
            float zIndex = 1f;
            // The panel has 23 rows and dto.VB columns and is parented to dialog, so dialog must
            // already exist.
            return HAC.CT(localPositon, 23, dto.VB, dialog, null, zIndex);
        }
      
        private void CreateReputation()
        {
            float num = dto.YB;
            // With YB 100, the graphic lands at (215, 123) and the text at (315, 152).
            LL.XR(graphicMaterials.OB, YOE.CB, null, "ReputationGraphic", MG.CB(new MG(215f, num + 23f)), null, 5f, panel, 1f, MM.None, 1f);
            DBC.XR("ReputationText", dto.WB, null, LQ.JN.DB, NG.BB(NG.BB(40f)), panel, MG.CB(new MG(315f, num + 52f)), null, 5f + DBC.JU(0.1f), null, Color.white, null, NG.BB(NG.BB(140f)), null, LAC.Center, CBC.Left, EBC.Default, null, null, null, NG.BB(NG.BB(4f)), null, null, null, null, null, null, false);
        }
     
        private void CreateTrophies()
        {
            // The materials are passed to HQF.JB before any trophy is constructed. An empty dto.XB
            // gives an empty array, which DR still walks without items.
            HQF.JB(trophyMaterials);
            this.trophies = new HQF[dto.XB.Length];
            for (int index = 0; index < this.trophies.Length; ++index)
                this.trophies[index] = new HQF(panel, dto.XB[index], index);
        }
      
        private void CreateTitle()
        {
            string name = "TitleGraphic";
            LL.XR(graphicMaterials.OB, YOE.DB, null, name, MG.CB(new MG(130f, 28f)), null, 2f, panel, 1f, MM.None, 1f);
            // The title uses dto.ZB's own X and Y when they are set, and otherwise falls back to
            // (250, 61).
            DBC.XR("TitleText", dto.ZB.Text, null, LQ.JN.DB, NG.BB(NG.BB(34f)), panel, dto.ZB.ToLayoutPosition(250, 61), null, 2f + DBC.JU(0.1f), null, Color.white, null, NG.BB(NG.BB(544f)), null, LAC.Center, CBC.Left, EBC.Default, null, null, null, NG.BB(NG.BB(3.4f)), null, null, null, null, null, null, false);
        }
      
        protected override void JS(Action visit)
        {
            DQ();
            // The fade created here is the one AP later fades and DR releases.
            fade = XID.BB(0.0f, 0.4f, 0.8f, 50f, null, null);
            // The opening tween uses easeOutQuad for 0.4, with dto.UB run twice through GG.BB.
            // When it completes, EQ runs and then visit.
            NJ.JB(dialog, null, global::iTween.EaseType.easeOutQuad, null, null, null, 0.4f, null, GG.BB(GG.BB((float) dto.UB)), null, null, global::iTween.LoopType.none, () =>
                {
                    this.EQ();
                    visit();
                }, null);
            wonLabel.CB();
            TR.MB.FD().WB(0f);
            TR.MB.FE().WB(0.5f);
        }
        
        protected override void DR()
        {
            IJ.AB(dialog);
            IJ.AB(wonLabel);
            IJ.AB(fade);
            // Each trophy is released separately, and then both material sets are released.
            PJ.AB(trophies, hqf => IJ.AB(hqf));
            EM.AB(trophyMaterials);
            EM.AB(graphicMaterials);
        }
        
        protected override void KS()
        {
            // Both material sets are loaded first, because CreateTitle, CreateBoost and
            // CreateReputation read graphicMaterials and CreateTrophies reads trophyMaterials.
            trophyMaterials = new IM(RE.BB, TE.GB.PB, null).LB();
            graphicMaterials = new IM(RE.CB, TE.GB.QB, null).LB();
            // dialog is created at (66, dto.UB) with zIndex 51 before CreatePanel runs, which
            // parents the panel to it. Every Create method after that needs panel or dialog.
            dialog = new AI("TrophiesWonDialog", null, EG.CB(new EG(66f, dto.UB)), null, null, 51f);
            panel = CreatePanel();
            CreateTitle();
            CreateBoost();
            CreateReputation();
            CreateContinueButton();
            CreateTrophies();
            wonLabel.EB(panel, VE.YJ);
            // Runs last, once the panel and all its children exist.
            dialog.MM = -panel.CN.CB;
        }
    }
    
    public sealed partial class PQF : LXC
    {
        /// <summary>
        /// Every method below that starts, stops or sets the countdown checks this flag first; ZM
        /// releases the countdown without checking it.
        /// </summary>
        private readonly bool hasCountdown;
        
        private readonly MR countdown;
        
        /// <summary>
        /// Set by SetProgress to the maximum amount and used to fill the continue countdown.
        /// </summary>
        private float duration;
        public void SetProgress(float currentAmount, float maxAmount)
        {
            if (!this.hasCountdown)
                return;
            this.duration = maxAmount;
            this.countdown.TB = currentAmount;
        }
        
        public override void DP()
        {
            base.DP();
            if (!this.hasCountdown)
                return;
            this.countdown.XB();
        }
        
        public void YU(float triggerTime = 0.0f)
        {
            // StartCountdown runs through BJ.AB(triggerTime).BB, and it also calls base.YU, so the
            // base behaviour runs at that point whether or not there is a countdown.
            BJ.AB(triggerTime).BB(StartCountdown);
        }
        
        private void SwitchToContinueCountdown()
        {
            if (!hasCountdown)
                return;
            // Calls XB on the current countdown before filling the MR from TR.MB.DE() with the
            // stored duration and calling WB(0) on it.
            countdown.XB();
            MR continueCountdown = Dalvitro.Unity.TTT.Runtime.TR.MB.DE();
            continueCountdown.TB = duration;
            continueCountdown.WB(0.0f);
        }
        
        protected override void ZM()
        {
            // The base cleanup runs before the countdown is released.
            base.ZM();
            IJ.AB(countdown);
        }

        private void StartCountdown()
        {
            base.YU();
            if (!hasCountdown)
                return;
            countdown.WB(0.0f);
        }
    }
}
