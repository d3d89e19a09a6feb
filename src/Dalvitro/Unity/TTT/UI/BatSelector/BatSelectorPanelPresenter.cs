/*
 * Holds the bat selector's presenter, its state and the display data for each bat. The presenter
 * passes the chosen index back through the callback given at construction, then runs
 * auto-disposal. BatSelectorVM keeps the models with the selected and focused indices, and
 * ViewModel converts the focused model into star sprites and alphas.
 */
namespace Dalvitro.Unity.TTT.UI.BatSelector
{
    using System;
    using System.Linq;
    using Analytics;
    using Dalvitro.Unity.TTT.Atlases;
    using Scenes.MainMenu.Models;
    using Ui.Orthographic;

    public class BatSelectorPresenter : Presenter<IBatSelectorPresentable>
    {
        private readonly Action<int> returnToParent;

        public BatSelectorPresenter(Action<int> returnToParent) : base(autoDispose: true)
        {
            this.returnToParent = returnToParent;
        }
        
        public void OnRequestedClose(int selectedIndex)
        {
            returnToParent(selectedIndex);
            // The parent callback runs before auto-disposal.
            AutoDisposeIfRequired();
        }

        public void TrackScreen()
        {
            Track.Screen("Bat Selector");
        }

        public void TrackSelectedBat(int selectedIndex)
        {
        }
    }

    public class BatSelectorVM
    { 
        public BatSelectorVM(BatSelectorModel[] model, int selectedIndex)
        {
            // LockedBats keeps one flag per model in model order, matching the bat indices the
            // carousel uses for its locked flags.
            HasLockedBats = model.Any(m => m.Locked);
            LockedBats = model.Select(m => m.Locked).ToArray();

            BatSelectorModels = model;
            SelectedIndex = selectedIndex;
            // Focus starts on the current selection.
            FocusedIndex = SelectedIndex;
        }

        public int FocusedIndex { get; set; }
        public bool[] LockedBats { get; private set; }
        public bool HasLockedBats { get; private set; }
        public BatSelectorModel[] BatSelectorModels { get; private set; }
        public int SelectedIndex { get; set; }
        
        public BatSelectorViewModel ViewModel()
        {
            // FocusedIndex must be a valid index into BatSelectorModels.
            return new BatSelectorViewModel(BatSelectorModels[FocusedIndex]);
        }
    }

    public class BatSelectorViewModel
    {
        /// <summary>
        /// Fills four star slots: a slot is full when its number is at most the rating, half when
        /// the rating is above the slot number minus one, and empty otherwise. For rating 2.5 the
        /// result is full, full, half, empty; 2.1 gives the same. Ratings of 4 or more give four
        /// full stars, and ratings of 0 or less give four empty ones.
        /// </summary>
        private static Sprite[] ConfigureStars(float rating)
        {
            var stars = new Sprite[4];
            for (var j = 0; j < 4; j++)
            {
                var x = j + 1;
                
                if (x <= rating)
                {
                    stars[j] = BatSelectorAtlas.FullStar;
                }
                else if (x < rating + 1)
                {
                    stars[j] = BatSelectorAtlas.HalfStar;
                }
                else
                {
                    stars[j] = BatSelectorAtlas.EmptyStar;
                }
            }

            return stars;
        }

        public BatSelectorViewModel(BatSelectorModel model)
        {
            Description = model.Description;
            Title = model.Name;
            Control = ConfigureStars(model.ControlRating);
            Speed = ConfigureStars(model.SpeedRating);
            Spin = ConfigureStars(model.SpinRating);
            // A locked bat hides the top display and dims the bottom one to 0.7.
            TopDisplayAlpha = model.Locked ? 0 : 1;
            BotDisplayAlpha = model.Locked ? 0.7f : 1;
        }
        
        public Sprite[] Control { get; private set; }
        public float? BotDisplayAlpha { get; private set; }
        public string Description { get; private set; }
        public float TopDisplayAlpha { get; private set; }
        public Sprite[] Speed { get; private set; }
        public Sprite[] Spin { get; private set; }
        public string Title { get; private set; }
    }
}
