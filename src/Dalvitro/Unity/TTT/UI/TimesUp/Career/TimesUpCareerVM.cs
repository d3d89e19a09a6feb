/*
 * Carries the career time's-up screen: medal thresholds, a medal or no-medal message with its
 * position, a medal sprite, result rows and the quit and event settings. Derived constructors
 * first run the protected constructor, which sets the medal message, and then fill Rows and
 * IsPersonalBest; the IsPersonalBest setter rewrites the message only when no medal was won.
 * SaveGameState copies each public value into a TimesUpViewModelGameState, and the public
 * constructor rebuilds an instance from it without translations.
 */
using System.Linq;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents;
using Dalvitro.Unity.TTT.UI.Atlases;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.Ui.Orthographic;

namespace Dalvitro.Unity.TTT.UI.TimesUp.Career
{
    public class TimesUpCareerVM
    {
        #region Constructors (2) 

        protected TimesUpCareerVM(int[] medalThresholds, Medal medal, bool displayQuit, int eventIndex, ITimesUpTranslations translations)
        {
            // medalThresholds must hold at least three entries, read as bronze, silver and gold in
            // that order; a shorter array throws.
            BronzeThreshold = medalThresholds[0];
            SilverThreshold = medalThresholds[1];
            GoldThreshold = medalThresholds[2];

            DisplayQuitButton = displayQuit;
            // These two fields must be set before IsPersonalBest is assigned below, because its
            // setter reads both to choose the message.
            _translations = translations;
            _medal = medal;

            if (medal == Medal.None)
            {
                // The setter picks the no-medal message; derived constructors set it again.
                IsPersonalBest = false;
            }
            else
            {
                MessageX = 544;
                if (medal == Medal.Gold)
                {
                    Message = translations.GoldMedal.Text;
                    MedalX = 230;
                }
                else if (medal == Medal.Silver)
                {
                    Message = translations.SilverMedal.Text;
                    MedalX = 250;
                }
                else
                {
                    // Any medal other than None, Gold or Silver falls through to the bronze text
                    // and position.
                    Message = translations.BronzeMedal.Text;
                    MedalX = 266;
                }

                MedalSprite = TimesUpAtlas.GetMedal(medal);
            }

            EventIndex = eventIndex;
        }

        /// <summary>
        /// Reverses SaveGameState. _translations stays null, so assigning IsPersonalBest here
        /// leaves Message untouched, and Message is then restored as saved. The result is a plain
        /// TimesUpCareerVM whatever type was saved.
        /// </summary>
        public TimesUpCareerVM(TimesUpViewModelGameState state)
        {
            Sprite? sprite = null;
            if (state.MedalSprite != null)
            {
                sprite = new Sprite(state.MedalSprite.X, state.MedalSprite.Y, state.MedalSprite.W, state.MedalSprite.H,
                    state.MedalSprite.RotateCcw);
            }

            BronzeThreshold = state.BronzeThreshold;
            DisplayQuitButton = state.DisplayQuitButton;
            GoldThreshold = state.GoldThreshold;
            IsPersonalBest = state.IsPersonalBest;
            MedalSprite = sprite;
            MedalX = state.MedalX;
            Message = state.Message;
            MessageX = state.MessageX;
            RowXOffset = state.RowXOffset;
            SilverThreshold = state.SilverThreshold;
            EventIndex = state.EventIndex;

            Rows = state.Rows.Select(r => new RowData
            {
                Label = r.Label,
                Value = r.Value,
                Y = r.Y,
            }).ToArray();
        }

        #endregion Constructors 

        #region Properties (12) 

        public int BronzeThreshold { get; private set; }

        public bool DisplayQuitButton { get; private set; }

        public int GoldThreshold { get; private set; }

        private ITimesUpTranslations _translations;

        private Medal _medal;

        private bool _isPersonalBest;

        public bool IsPersonalBest
        {
            get { return _isPersonalBest; }
            protected set
            {
                _isPersonalBest = value;
                // With a medal, the message from the constructor stands; without translations, as
                // in a restored instance, the saved message stands.
                if (_translations != null && _medal == Medal.None)
                {
                    Message = value ? _translations.PersonalBestNoMedal.Text : _translations.NoMedal.Text;
                    // A new best with no medal places the message at x 500, otherwise at 490;
                    // medal messages sit at 544.
                    MessageX = value ? 500 : 490;
                }
            }
        }

        public Sprite? MedalSprite { get; private set; }

        public float MedalX { get; private set; }

        public string Message { get; private set; }

        public float MessageX { get; private set; }

        public float RowXOffset { get; protected set; }

        public RowData[] Rows { get; protected set; }

        public int SilverThreshold { get; private set; }

        public int EventIndex { get; private set; }

        #endregion Properties 

        #region Methods (1)

        public TimesUpViewModelGameState SaveGameState()
        {
            SpriteDto medalSprite = null;
            // MedalSprite stays null when no medal was won, so the saved sprite is left null and
            // restoring skips building a Sprite.
            if (MedalSprite.HasValue)
            {
                medalSprite = new SpriteDto
                {
                    X = MedalSprite.Value.Location.x,
                    Y = MedalSprite.Value.Location.y,
                    W = MedalSprite.Value.Size.Width,
                    H = MedalSprite.Value.Size.Height,
                    RotateCcw = MedalSprite.Value.RotateVerticesCcw,
                };
            }

            // Each row's label, value and Y are copied into a new state object at the same index.
            var rows = new TimesUpViewModelRowDataGameState[Rows.Length];
            for (var i = 0; i < rows.Length; i++)
            {
                rows[i] = new TimesUpViewModelRowDataGameState
                {
                    Label = Rows[i].Label,
                    Value = Rows[i].Value,
                    Y = Rows[i].Y,
                };
            }

            return new TimesUpViewModelGameState
            {
                BronzeThreshold = BronzeThreshold,
                DisplayQuitButton = DisplayQuitButton,
                GoldThreshold = GoldThreshold,
                IsPersonalBest = IsPersonalBest,
                MedalSprite = medalSprite,
                MedalX = MedalX,
                Message = Message,
                MessageX = MessageX,
                RowXOffset = RowXOffset,
                Rows = rows,
                SilverThreshold = SilverThreshold,
                EventIndex = EventIndex,
            };
        }

        #endregion Methods 
    }
}
