/*
 * Base for career events. The constructor stores fixed event settings and registers the event with
 * Settings.Career.Events, keeping the returned state so that reputation and best-finish values are
 * read from it each time. Subclasses supply the controller that runs the event.
 */
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents;

namespace Dalvitro.Unity.TTT.Models
{
    public abstract class EventModel
    {
        protected readonly IEventState state;

        protected EventModel(int arena, int id, CareerLevel level, int reputation, int residual, int threshold, string name, bool displayBatSelector)
        {
            // This runs before the properties are set; the reputation argument is passed only here
            // and is not kept on the model.
            state = Settings.Career.Events.Configure(id, reputation, residual);

            Arena = arena;
            Id = id;
            Level = level;
            Name = name;
            DisplayBatSelector = displayBatSelector;
            Residual = residual;
            Threshold = threshold;
        }

        public int Arena { get; private set; }

        public int AvailableReputation
        {
            get { return state.AvailableReputation; }
        }

        public int BestFinish
        {
            get { return state.BestFinish; }
        }

        public bool DisplayBatSelector { get; private set; }

        public int Id { get; private set; }

        public CareerLevel Level { get; private set; }

        public string Name { get; private set; }

        protected int Residual { get; private set; }

        public int Threshold { get; private set; }

        public abstract ICareerEventController CreateEventController();

        /// <summary>
        /// Returns null unless a subclass overrides it.
        /// </summary>
        public virtual ICareerEventController CreateArcadeEventController()
        {
            return null;
        }
    }
}
