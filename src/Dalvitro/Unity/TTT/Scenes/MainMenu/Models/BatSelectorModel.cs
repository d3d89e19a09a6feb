/*
 * Holds an immutable view of one bat in the selector. CreateFromBatData builds one model per
 * BatData entry, with a lock flag derived from the highest unlocked bat id.
 */
using Dalvitro.Unity.TTT.Models;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Models
{
    public class BatSelectorModel
    {
        public static BatSelectorModel[] CreateFromBatData(int maxBatId)
        {
            var array = new BatSelectorModel[BatData.Count];

            for (var i = 0; i < BatData.Count; i++)
            {
                var data = BatData.ForBat(i);
                // Position i is the bat id. Bats above maxBatId are locked, e.g. maxBatId 2
                // unlocks 0 to 2 and locks 3 onward, while a negative value locks every bat. Grade
                // is stored as Class.
                array[i] = new BatSelectorModel(data.Name, data.Description, data.Grade, i > maxBatId, data.ControlRating, data.SpeedRating, data.SpinRating);
            }

            return array;
        }

        public BatSelectorModel(string name, string description, int klass, bool locked, float controlRating, float speedRating, float spinRating)
        {
            Name = name;
            Description = description;
            Class = klass;
            Locked = locked;
            ControlRating = controlRating;
            SpeedRating = speedRating;
            SpinRating = spinRating;
        }

        public int Class { get; private set; }
        public float ControlRating { get; private set; }
        public string Description { get; private set; }

        public bool Locked { get; private set; }

        public string Name { get; private set; }
        public ushort Skin { get; private set; }
        public float SpeedRating { get; private set; }
        public float SpinRating { get; private set; }
    }
}
