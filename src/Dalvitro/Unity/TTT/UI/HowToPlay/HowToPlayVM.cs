/*
 * Builds the fixed data a how-to-play screen shows for one career event: a heading, the event
 * title, positioned description blocks, a picture loader and medal thresholds. Create chooses a
 * per-event builder from the config's Id. Each builder reads its own two description strings and
 * title from the translation sources, then passes them to the single private constructor. The
 * constructor fills in everything shared by all events: values copied from the config and layout
 * offsets picked through Resolution.SwitchAR. Every property has a private setter, so a model
 * cannot change once it is created.
 */
using System;
using Dalvitro.Unity.TTT;
using Dalvitro.Unity.TTT.Multiplayer;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents;
using Dalvitro.Unity.TTT.UI.Translations.Screens;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.UI.HowToPlay {
    public class HowToPlayVM {
        /// <summary>
        /// Copied straight from the config's Id, even when Create falls back to its default
        /// builder. In that case it names a different event than the text describes.
        /// </summary>
        public int EventIndex { get; private set; }
        public string Title { get; private set; }
        public string EventTitle { get; private set; }
        /// <summary>
        /// In every builder shown there are exactly two blocks, placed at Y 128 and 350.
        /// </summary>
        public HowToPlayDescriptionBlock[] Description { get; private set; }
        public float DescriptionPanelY { get; private set; }

        /// <summary>
        /// Stored as a delegate and never called here, so the picture is loaded only when the
        /// screen invokes it.
        /// </summary>
        public Func<ITexturino> LoadPicture { get; private set; }

        // Medal panel
        public int MedalPanelY { get; private set; }
        /// <summary>
        /// The three thresholds are copied from the config as they are. Nothing here checks that
        /// bronze, silver and gold are in order.
        /// </summary>
        public int BronzeThreshold { get; private set; }
        public int SilverThreshold { get; private set; }
        public int GoldThreshold { get; private set; }

        /// <summary>
        /// Maps twelve sparse ids (0, 2, 4, 7, 9, 11, 13, 16, 18, 20, 22, 25) to their builders. An
        /// unlisted id such as 1 or 26 gets the AccuracyZones1 text, while EventIndex still records
        /// 1 or 26. A new event therefore needs its own case here.
        /// </summary>
        public static HowToPlayVM Create(CareerEventConfig careerEventConfig, IHowToPlayTranslations translations, IEventNameTranslations eventNameTranslations) {
            switch (careerEventConfig.Id) {
                case 0:
                    return CreateForAccuracyZones1(careerEventConfig, translations, eventNameTranslations);
                case 2:
                    return CreateForSkittles1(careerEventConfig, translations, eventNameTranslations);
                case 4:
                    return CreateForMostReturns1(careerEventConfig, translations, eventNameTranslations);
                case 7:
                    return CreateForLittleHouses1(careerEventConfig, translations, eventNameTranslations);
                case 9:
                    return CreateForMostReturns2(careerEventConfig, translations, eventNameTranslations);
                case 11:
                    return CreateForSquares1(careerEventConfig, translations, eventNameTranslations);
                case 13:
                    return CreateForHalfTable1(careerEventConfig, translations, eventNameTranslations);
                case 16:
                    return CreateForSkittles2(careerEventConfig, translations, eventNameTranslations);
                case 18:
                    return CreateForAccuracyZones2(careerEventConfig, translations, eventNameTranslations);
                case 20:
                    return CreateForSquares2(careerEventConfig, translations, eventNameTranslations);
                case 22:
                    return CreateForHalfTable2(careerEventConfig, translations, eventNameTranslations);
                case 25:
                    return CreateForLittleHouses2(careerEventConfig, translations, eventNameTranslations);
                // Unknown ids reuse the first event's text instead of failing.
                default:
                    return CreateForAccuracyZones1(careerEventConfig, translations, eventNameTranslations);
            }
        }

        /// <summary>
        /// Every builder has the same shape: two blocks at the literal Y offsets 128 and 350, plus
        /// the matching event title. Only the translation keys differ, so a layout change must be
        /// repeated in each builder.
        /// </summary>
        static HowToPlayVM CreateForAccuracyZones1(CareerEventConfig careerEventConfig, IHowToPlayTranslations translations, IEventNameTranslations eventNameTranslations) {
            var description = new HowToPlayDescriptionBlock[] {
                new HowToPlayDescriptionBlock(128, translations.AccuracyZones1Description1.Text),
                new HowToPlayDescriptionBlock(350, translations.AccuracyZones1Description2.Text)
            };

            // The text is read once, so the model keeps the string current at creation and does
            // not follow a later language change.
            var eventTitle = eventNameTranslations.AccuracyZones1Title.Text;

            return new HowToPlayVM(description, eventTitle, careerEventConfig, translations);
        }

        /// <summary>
        /// Serves id 18, the second accuracy-zones event.
        /// </summary>
        static HowToPlayVM CreateForAccuracyZones2(CareerEventConfig careerEventConfig, IHowToPlayTranslations translations, IEventNameTranslations eventNameTranslations) {
            var description = new HowToPlayDescriptionBlock[] {
                new HowToPlayDescriptionBlock(128, translations.AccuracyZones2Description1.Text),
                new HowToPlayDescriptionBlock(350, translations.AccuracyZones2Description2.Text)
            };

            var eventTitle = eventNameTranslations.AccuracyZones2Title.Text;

            return new HowToPlayVM(description, eventTitle, careerEventConfig, translations);
        }

        /// <summary>
        /// Serves id 13; its partner below serves id 22.
        /// </summary>
        static HowToPlayVM CreateForHalfTable1(CareerEventConfig careerEventConfig, IHowToPlayTranslations translations, IEventNameTranslations eventNameTranslations) {
            var description = new HowToPlayDescriptionBlock[] {
                new HowToPlayDescriptionBlock(128, translations.HalfTable1Description1.Text),
                new HowToPlayDescriptionBlock(350, translations.HalfTable1Description2.Text)
            };

            var eventTitle = eventNameTranslations.HalfTable1Title.Text;

            return new HowToPlayVM(description, eventTitle, careerEventConfig, translations);
        }

        static HowToPlayVM CreateForHalfTable2(CareerEventConfig careerEventConfig, IHowToPlayTranslations translations, IEventNameTranslations eventNameTranslations) {
            var description = new HowToPlayDescriptionBlock[] {
                new HowToPlayDescriptionBlock(128, translations.HalfTable2Description1.Text),
                new HowToPlayDescriptionBlock(350, translations.HalfTable2Description2.Text)
            };

            var eventTitle = eventNameTranslations.HalfTable2Title.Text;

            return new HowToPlayVM(description, eventTitle, careerEventConfig, translations);
        }

        /// <summary>
        /// Serves id 7; LittleHouses2 serves id 25.
        /// </summary>
        static HowToPlayVM CreateForLittleHouses1(CareerEventConfig careerEventConfig, IHowToPlayTranslations translations, IEventNameTranslations eventNameTranslations) {
            var description = new HowToPlayDescriptionBlock[] {
                new HowToPlayDescriptionBlock(128, translations.LittleHouses1Description1.Text),
                new HowToPlayDescriptionBlock(350, translations.LittleHouses1Description2.Text)
            };

            var eventTitle = eventNameTranslations.LittleHouses1Title.Text;

            return new HowToPlayVM(description, eventTitle, careerEventConfig, translations);
        }

        static HowToPlayVM CreateForLittleHouses2(CareerEventConfig careerEventConfig, IHowToPlayTranslations translations, IEventNameTranslations eventNameTranslations) {
            var description = new HowToPlayDescriptionBlock[] {
                new HowToPlayDescriptionBlock(128, translations.LittleHouses2Description1.Text),
                new HowToPlayDescriptionBlock(350, translations.LittleHouses2Description2.Text)
            };

            var eventTitle = eventNameTranslations.LittleHouses2Title.Text;

            return new HowToPlayVM(description, eventTitle, careerEventConfig, translations);
        }

        /// <summary>
        /// Serves id 4; MostReturns2 serves id 9.
        /// </summary>
        static HowToPlayVM CreateForMostReturns1(CareerEventConfig careerEventConfig, IHowToPlayTranslations translations, IEventNameTranslations eventNameTranslations) {
            var description = new HowToPlayDescriptionBlock[] {
                new HowToPlayDescriptionBlock(128, translations.MostReturns1Description1.Text),
                new HowToPlayDescriptionBlock(350, translations.MostReturns1Description2.Text)
            };

            var eventTitle = eventNameTranslations.MostReturns1Title.Text;

            return new HowToPlayVM(description, eventTitle, careerEventConfig, translations);
        }

        static HowToPlayVM CreateForMostReturns2(CareerEventConfig careerEventConfig, IHowToPlayTranslations translations, IEventNameTranslations eventNameTranslations) {
            var description = new HowToPlayDescriptionBlock[] {
                new HowToPlayDescriptionBlock(128, translations.MostReturns2Description1.Text),
                new HowToPlayDescriptionBlock(350, translations.MostReturns2Description2.Text)
            };

            var eventTitle = eventNameTranslations.MostReturns2Title.Text;

            return new HowToPlayVM(description, eventTitle, careerEventConfig, translations);
        }

        /// <summary>
        /// Serves id 2; Skittles2 serves id 16.
        /// </summary>
        static HowToPlayVM CreateForSkittles1(CareerEventConfig careerEventConfig, IHowToPlayTranslations translations, IEventNameTranslations eventNameTranslations) {
            var description = new HowToPlayDescriptionBlock[] {
                new HowToPlayDescriptionBlock(128, translations.Skittles1Description1.Text),
                new HowToPlayDescriptionBlock(350, translations.Skittles1Description2.Text)
            };

            var eventTitle = eventNameTranslations.Skittles1Title.Text;

            return new HowToPlayVM(description, eventTitle, careerEventConfig, translations);
        }

        static HowToPlayVM CreateForSkittles2(CareerEventConfig careerEventConfig, IHowToPlayTranslations translations, IEventNameTranslations eventNameTranslations) {
            var description = new HowToPlayDescriptionBlock[] {
                new HowToPlayDescriptionBlock(128, translations.Skittles2Description1.Text),
                new HowToPlayDescriptionBlock(350, translations.Skittles2Description2.Text)
            };

            var eventTitle = eventNameTranslations.Skittles2Title.Text;

            return new HowToPlayVM(description, eventTitle, careerEventConfig, translations);
        }

        /// <summary>
        /// Serves id 11; Squares2 serves id 20.
        /// </summary>
        static HowToPlayVM CreateForSquares1(CareerEventConfig careerEventConfig, IHowToPlayTranslations translations, IEventNameTranslations eventNameTranslations) {
            var description = new HowToPlayDescriptionBlock[] {
                new HowToPlayDescriptionBlock(128, translations.Squares1Description1.Text),
                new HowToPlayDescriptionBlock(350, translations.Squares1Description2.Text)
            };

            var eventTitle = eventNameTranslations.Squares1Title.Text;

            return new HowToPlayVM(description, eventTitle, careerEventConfig, translations);
        }

        static HowToPlayVM CreateForSquares2(CareerEventConfig careerEventConfig, IHowToPlayTranslations translations, IEventNameTranslations eventNameTranslations) {
            var description = new HowToPlayDescriptionBlock[] {
                new HowToPlayDescriptionBlock(128, translations.Squares2Description1.Text),
                new HowToPlayDescriptionBlock(350, translations.Squares2Description2.Text)
            };

            var eventTitle = eventNameTranslations.Squares2Title.Text;

            return new HowToPlayVM(description, eventTitle, careerEventConfig, translations);
        }

        /// <summary>
        /// Private, so every instance comes through Create and one builder. It receives the
        /// per-event parts and fills the rest from the config and the shared translations.
        /// </summary>
        HowToPlayVM(HowToPlayDescriptionBlock[] description, string eventTitle, CareerEventConfig careerEventConfig, IHowToPlayTranslations translations) {
            // Each panel offset is one of two literals chosen by Resolution.SwitchAR: 0 or 12 for
            // the description panel, 288 or 296 for the medal panel. The choice does not depend on
            // the event.
            DescriptionPanelY = Resolution.SwitchAR(0, 12);

            MedalPanelY = Resolution.SwitchAR(288, 296);

            // The heading is the same string for every event; only EventTitle and the description
            // differ.
            Title = translations.HowToPlay.Text;
            EventTitle = eventTitle;
            Description = description;

            // Comes from the config, not from the branch Create took.
            EventIndex = careerEventConfig.Id;
            LoadPicture = careerEventConfig.PictureTextureLoader;

            BronzeThreshold = careerEventConfig.BronzeThreshold;
            SilverThreshold = careerEventConfig.SilverThreshold;
            GoldThreshold = careerEventConfig.GoldThreshold;
        }
    }
}
