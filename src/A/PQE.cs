/*
 * Holds the option, game, mini-game and settings for a mini-game view, and switches among three
 * states. It starts in a TPE, and NB or OB move it to the playing SPE or the serving UPE. Each
 * state is built with this object as both of its arguments. VB ends the current state with KB
 * before entering the next one with JB.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Multiplayer;
    using Dalvitro.Unity.TTT.Runtime;
    using Lanrimex.Core.Diagnostics;
    using System;

    [Logger(LogLevels.Warn, "/logs/miniGameView.log", false, "")]
    public sealed class PQE : MQE, IDisposable, NQE, OQE
    {
        private readonly VC runtimeService;
        /// <summary>
        /// Starts as a TPE; only VB replaces it.
        /// </summary>
        private QPE currentState;
        private Logger logContext;
        private BX game;
        private UPE servingState;
        private JBB settings;
        private AAB option;
        private HRE view;
        private CX miniGame;
        private SPE playingState;

        public PQE(CAB humanGameOption, BX game, CX miniGame)
        {
            this.KB = humanGameOption;
            // Settings come from the option's OB, read through its AAB view.
            this.set_TB(((AAB) humanGameOption).OB);
            this.QB = game;
            this.RB = miniGame;
            this.currentState = new TPE(this, this);
            this.set_UB(new SPE(this, this));
            this.set_SB(new UPE(this, this));
        }

        public Logger PB
        {
            get => 
                this.logContext;
            private set => 
                this.logContext = value;
        }

        public BX QB
        {
            get => 
                this.game;
            private set => 
                this.game = value;
        }

        public UPE get_SB()
        {
            return this.servingState;
        }

        private void set_SB(UPE value)
        {
            this.servingState = value;
        }

        public JBB get_TB()
        {
            return this.settings;
        }

        private void set_TB(JBB value)
        {
            this.settings = value;
        }

        public AAB KB
        {
            get => 
                this.option;
            private set => 
                this.option = value;
        }

        public HRE LB
        {
            get => 
                this.view;
            set => 
                this.view = value;
        }

        /// <summary>
        /// Forwards the message unchanged to BD.AD.OC.
        /// </summary>
        public void MB<A>(A a) where A: class, CD
        {
            BD.AD.OC<A>(a);
        }

        public CX RB
        {
            get => 
                this.miniGame;
            private set => 
                this.miniGame = value;
        }

        public SPE get_UB()
        {
            return this.playingState;
        }

        private void set_UB(SPE value)
        {
            this.playingState = value;
        }

        public void NB()
        {
            this.VB(this.get_UB());
        }

        public void OB()
        {
            this.VB(this.get_SB());
        }

        /// <summary>
        /// The old state's KB runs before the swap, so it still sees itself as current. Passing the
        /// current state again makes it exit and then re-enter.
        /// </summary>
        public void VB(QPE state)
        {
            this.currentState.KB();
            this.currentState = state;
            this.currentState.JB();
        }

        public void Dispose()
        {
        }
    }
}
