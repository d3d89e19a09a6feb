/*
 * Holds state shared by mode dialogs: a composite disposable ended by Dispose, a close action run
 * by JB, a settable JWE exposed as IB, and the current MAF configuration that KB or a subclass
 * sets. GOE overrides HB. A configuration whose QB is zero opens an offline dialog through the
 * mode manager; any other value is stored at once and its LB is written to the selection event.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
    public abstract class EOE : IDisposable
    {
        protected readonly VC _compositeDisposable;
        private readonly Action _onCloseButtonCallback;
        private JWE _onlineFactoryActivityManager;
        protected MAF GameConfiguration;

        /// <summary>
        /// The close action is stored as given and JB invokes it directly, so passing null makes JB
        /// throw.
        /// </summary>
        protected EOE(Action onCloseButtonCallback)
        {
            _onCloseButtonCallback = onCloseButtonCallback;
            _compositeDisposable = new VC();
        }

        public JWE IB
        {
            get => _onlineFactoryActivityManager;
            set => _onlineFactoryActivityManager = value;
        }

        public void Dispose()
        {
            _compositeDisposable.Dispose();
        }

        public void JB()
        {
            _onCloseButtonCallback();
        }

        /// <summary>
        /// Empty in the base, so HB does nothing unless a subclass overrides it.
        /// </summary>
        public virtual void HB(MAF config)
        {
        }

        public void KB(MAF configuration)
        {
            GameConfiguration = configuration;
        }
    }

    public sealed class GOE : EOE
    {
        private readonly UW _awayFactorySelectedEvent;
        private readonly OV _gameModeManager;
        private bool _isActive;

        public GOE(UW awayFactorySelectedEvent, OV gameModeManager, Action onCloseButtonCallback) : base(
            onCloseButtonCallback)
        {
            _awayFactorySelectedEvent = awayFactorySelectedEvent;
            _gameModeManager = gameModeManager;

            gameModeManager.IB();

            // KillDialog is subscribed with _compositeDisposable passed alongside, the same object
            // the base Dispose disposes.
            BD.AD.WC<KS>(KillDialog, _compositeDisposable);
        }

        /// <summary>
        /// IB must be set before HB runs, since both branches call into it, and MC receives every
        /// config before the QB check. For example, QB 0 opens the offline dialog and leaves
        /// GameConfiguration unchanged until the away action runs, while QB 3 stores the config
        /// immediately.
        /// </summary>
        public override void HB(MAF config)
        {
            IB.MC(config);

            if (config.QB == 0)
            {
                SetOfflineModeDialog(config);
                return;
            }

            IB.JC();
            GameConfiguration = config;
            _awayFactorySelectedEvent.SB = GameConfiguration.LB;
        }

        /// <summary>
        /// Calls UB on the message only while the offline dialog is open, that is, between
        /// SetOfflineModeDialog and its final action.
        /// </summary>
        private void KillDialog(KS message)
        {
            if (_isActive)
            {
                message.UB();
            }
        }

        private void SetOfflineModeDialog(MAF configuration)
        {
            FX dialogConfiguration;

            _isActive = true;

            IB.EC();

            // Captured by two lambdas below: the away action sets it and the final action reads
            // it, so IB.LC runs only if the away action ran before the dialog finished.
            var isAway = false;

            dialogConfiguration = new FX(
                configuration.RB,
                configuration.PB,
                configuration.HB,
                () => IB.FC(configuration),
                () => IB.GC(configuration),
                () =>
                {
                    isAway = true;

                    GameConfiguration = configuration;

                    _awayFactorySelectedEvent.SB = GameConfiguration.LB;
                },
                NotifyGameSituationChanged,
                () =>
                {
                    _isActive = false;

                    IB.KC();

                    if (isAway)
                    {
                        IB.LC(configuration);
                    }
                });

            _gameModeManager.GB(dialogConfiguration);
        }

        /// <summary>
        /// Reads GameConfiguration when invoked, so during the offline dialog it reports the
        /// previous configuration until the away action replaces it.
        /// </summary>
        private void NotifyGameSituationChanged()
        {
            IB.MC(GameConfiguration);
        }
    }
}
