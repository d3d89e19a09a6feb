/*
 * Hosts one match screen by building one instance of each page presenter up front and keeping
 * exactly one of them as the current page in _presenter. Message-bus messages and data-server
 * tasks come in through private handlers, and most are forwarded to whichever page is current, so
 * the same event can act differently depending on the page shown. Pages are swapped only through
 * ShowPresenter, which disposes the outgoing page before initializing the incoming one. The Show*
 * overloads that take arguments copy them onto the target page before the swap, so they are in
 * place when Init runs. All subscriptions share _bucket, so Dispose ends them together and then
 * disposes the current page.
 */
using System;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Runtime;
using Lanrimex;

namespace Dalvitro.Unity.TTT.Runtime
{
    [Log(MaxLogLevel.DEBUG, "/logs/matchView.log", false, "")]
    public sealed class MatchHostPresenter : IPresenter, IDisposable, IMatchPresenter, ITransitionPresenter
    {
        /// <summary>
        /// Holds every bus and data-server subscription made in the constructor, so disposing it
        /// removes them all at once.
        /// </summary>
        readonly Bucket _bucket;
        /// <summary>
        /// The single active page. It starts as an EmptyPage so every forwarding call has a target
        /// before any Show* call, and it is replaced only inside ShowPresenter.
        /// </summary>
        IMatchPage        _presenter;

        /// <summary>
        /// Page presenters are created once here and then reused. Later Show* calls dispose and
        /// re-Init the same instances rather than building new ones, so values set on a page stay
        /// until overwritten.
        /// </summary>
        public MatchHostPresenter(RootView i, MatchModel n, PlaybackController o)
        {
            RootView              = i;
            // The server comes from the root view, so the task subscriptions below listen on that
            // view's server.
            DataServer            = i.Server;
            Model                 = n;
            Playback              = o;
            ConnectPopup          = new ConnectPopupPresenter(this, this);
            Reconnect             = new ReconnectPresenter(this, this);
            ReplayPopup           = new ReplayPopupPresenter(this, this);
            Notification          = new NotificationPresenter(this, this);
            MatchEnd              = new MatchEndPresenter(this, this);
            Lock                  = new LockPresenter(this, this);
            PatternEditor         = new PatternEditorPresenter(this, this);
            HostView              = new TTTHostPresenter(this, this, i);
            Rooms                 = new RoomsPresenter(this, this);
            WaitingRoom           = new WaitingRoomPresenter(this, this);
            Settings              = new TTTSettingsPresenter(this, this);
            GameCanceled          = new TTTGameCanceledPresenter(this, this);
            Vote                  = new VotePresenter(this, this);
            RootPage              = new TTTRootPagePresenter(this, this);
            Adversary             = new TTTAdversaryPresenter(this, this);
            Emot                  = new EmotPresenter(this, this);
            _presenter            = new EmptyPage(this, this);

            _bucket = new Bucket();
            // Subscriptions are made only after _presenter and the page presenters are assigned,
            // so a handler that forwards to the current page has a target from the first message.
            MessageBus.Instance.Subscribe<StartMatchMessage>(OnStartMatchMessage, _bucket);
            MessageBus.Instance.Subscribe<OpponentLeaveNotification>(OnOpponentLeaveNotification, _bucket);
            MessageBus.Instance.Subscribe<ShowTutorialMessage>(OnShowTutoriel, _bucket);
            MessageBus.Instance.Subscribe<ShowHelpMessage>(OnShowHelp, _bucket);
            MessageBus.Instance.Subscribe<ShowMatchMessage>(OnShowMatch, _bucket);
            MessageBus.Instance.Subscribe<ShowPvpMessage>(OnShowPvp, _bucket);
            MessageBus.Instance.Subscribe<ShowPvpWaitingMessage>(OnShowPveWaiting, _bucket);
            MessageBus.Instance.Subscribe<ShowMatchEndMessage>(OnShowMatchEnd, _bucket);
            MessageBus.Instance.Subscribe<ReconnectMessage>(OnShowReconnect, _bucket);
            MessageBus.Instance.Subscribe<ShowToastMessage>(OnShowNotification, _bucket);
            MessageBus.Instance.Subscribe<ShowLockMessage>(OnShowLockMessage, _bucket);
            MessageBus.Instance.Subscribe<ShowTTTBHostMessage>(OnShowTTTBHost, _bucket);
            MessageBus.Instance.Subscribe<ShowRematchPopupMessage>(OnShowReplayPopup, _bucket);
            MessageBus.Instance.Subscribe<OpponentWantReplayNotification>(OnOpponentWantReplayNotification, _bucket);
            MessageBus.Instance.Subscribe<ReceiveEmotNotification>(OnReceiveEmot, _bucket);
            MessageBus.Instance.Subscribe<ShowVoteMessage>(OnShowVote, _bucket);
            MessageBus.Instance.Subscribe<ShowTimeOutMessage>(OnShowTimeOutMessage, _bucket);
            MessageBus.Instance.Subscribe<ShowLeaveMessage>(OnShowLeaveMessage, _bucket);
            MessageBus.Instance.Subscribe<ShowMatchInfoMessage>(OnShowMatchInfo, _bucket);
            MessageBus.Instance.Subscribe<ShowMatchRanking>(OnShowMatchRanking, _bucket);
            MessageBus.Instance.Subscribe<ShowEndListMessage>(OnShowEndListMessage, _bucket);

            // Data-server tasks share the same bucket as the bus messages, so a single Dispose
            // removes both kinds.
            DataServer.Subscribe<UpdateMatchDataTask_Play>(OnUpdateMatchDataTask_Play, _bucket);
            DataServer.Subscribe<UpdateMatchDataTask_Over>(OnUpdateMatchDataTask_Over, _bucket);
            DataServer.Subscribe<UpdateMatchDataTask_End>(OnUpdateMatchDataTask_End, _bucket);
            DataServer.Subscribe<UpdateMatchDataTask_Refresh>(OnUpdateMatchDataTask_Refresh, _bucket);
            DataServer.Subscribe<GoToMatchHistoryTask_Over>(OnGoToMatchHistoryTask_Over, _bucket);
        }
        public ConnectPopupPresenter ConnectPopup { get; private set; }
        public NotificationPresenter Notification { get; private set; }
        public MatchPresenter Match { get; private set; }
        public MatchModel Model { get; private set; }
        public MatchEndPresenter MatchEnd { get; private set; }
        public PatternEditorPresenter PatternEditor { get; private set; }
        public LockPresenter Lock { get; private set; }
        public HostPresenter HostView { get; private set; }
        public MatchServer DataServer { get; private set; }
        public RoomsPresenter Rooms { get; private set; }
        public WaitingRoomPresenter WaitingRoom { get; private set; }
        public ReconnectPresenter Reconnect { get; private set; }
        public ReplayPopupPresenter ReplayPopup { get; private set; }
        public SettingsPresenter Settings { get; private set; }
        public GameCanceledPresenter GameCanceled { get; private set; }
        public VotePresenter Vote { get; private set; }
        public RootPagePresenter RootPage { get; private set; }
        public BaseRootView RootView { get; private set; }
        public AdversaryPresenter Adversary { get; private set; }
        public HelpPresenter Help { get; set; }
        public PlaybackController Playback { get; private set; }
        public EmotPresenter Emot { get; private set; }

        /// <summary>
        /// Sends through the global bus rather than calling a page directly. A message this host
        /// subscribes to, such as ShowVoteMessage, comes back into the matching handler here.
        /// </summary>
        public void TriggerNavigationEvent<A>(A i) where A : class, IMessage
        {
            MessageBus.Instance.Send(i);
        }

        /// <summary>
        /// The bucket is disposed first so that no handler forwards to a page while it is being
        /// torn down. Only the current page is disposed here; the other page presenters are left as
        /// they are.
        /// </summary>
        public void Dispose()
        {
            L.Log.Info("******* MatchHostPresenter.Dispose");
            _bucket.Dispose();
            if (_presenter != null)
            {
                _presenter.Dispose();
            }
        }

        /// <summary>
        /// Navigation requests go to the current page, so what "back" or "next" means is decided by
        /// that page.
        /// </summary>
        public void GoBack()
        {
            _presenter.GoBack();
        }

        public void GoToPagePresentPage()
        {
            _presenter.GoToPagePresentPage();
        }

        public void GoToPageTop()
        {
            _presenter.GoToPageTop();
        }

        public void GoToPageFinish()
        {
            _presenter.GoToPageFinish();
        }

        public void GoToPageNext()
        {
            _presenter.GoToPageNext();
        }

        public void CloseRootView()
        {
            RootView.Close();
        }

        /// <summary>
        /// The order of steps matters: the outgoing page is disposed, the field is replaced, and
        /// then the new page is initialized. If the page passed in is already current, the same
        /// instance is disposed and then re-initialized; for example, calling ShowRooms while Rooms
        /// is shown runs Rooms.Dispose and then Rooms.Init.
        /// </summary>
        public void ShowPresenter(IMatchPage i)
        {
            _presenter.Dispose();
            _presenter = i;
            _presenter.Init();
        }

        public void ShowConnectPopup(string i)
        {
            // The title is set before the swap so it is already present when the popup's Init
            // runs.
            ConnectPopup.Title = i;
            ShowPresenter(ConnectPopup);
        }

        public void ShowNotification(string i)
        {
            Notification.Message = i;
            ShowPresenter(Notification);
        }

        public void ShowMatchEnd()
        {
            ShowPresenter(MatchEnd);
        }

        public void ShowPatternEditor()
        {
            ShowPresenter(PatternEditor);
        }

        public void ShowLockView(LockActorType i, string n)
        {
            // The lock type and name are set before the swap so the lock page's Init sees them.
            Lock.Type = i;
            Lock.Name = n;
            ShowPresenter(Lock);
        }

        public void ShowHostView()
        {
            ShowPresenter(HostView);
        }

        public void ShowRooms()
        {
            ShowPresenter(Rooms);
        }

        public void ShowWaitingRoomView()
        {
            ShowPresenter(WaitingRoom);
        }

        public void ShowReconnect()
        {
            ShowPresenter(Reconnect);
        }

        public void ShowReplayPopup()
        {
            ShowPresenter(ReplayPopup);
        }

        public void ShowSettings()
        {
            ShowPresenter(Settings);
        }

        public void ShowGameCanceled()
        {
            ShowPresenter(GameCanceled);
        }

        /// <summary>
        /// This overload sets both flags first. The parameterless overload reuses whatever flags
        /// were set last, because the presenter instance is kept.
        /// </summary>
        public void ShowGameCanceled(bool i, bool n)
        {
            GameCanceled.CanReconnect = i;
            GameCanceled.ShowStandardMessage = n;
            ShowPresenter(GameCanceled);
        }

        public void ShowVote()
        {
            ShowPresenter(Vote);
        }

        public void ShowRootPage()
        {
            ShowPresenter(RootPage);
        }

        /// <summary>
        /// This overload sets the load and error flags before the swap. The parameterless overload
        /// shows the page with the values set last.
        /// </summary>
        public void ShowRootPage(bool i, bool n)
        {
            RootPage.HasLoaded = i;
            RootPage.HasError = n;
            ShowPresenter(RootPage);
        }

        public void ShowAdversary(MatchAdversary i)
        {
            // The opponent is assigned before Init so the page can read it when it is shown.
            Adversary.Opponent = i;
            ShowPresenter(Adversary);
        }

        public void ShowEmot()
        {
            ShowPresenter(Emot);
        }

        /// <summary>
        /// Like most handlers below, this one ignores the message payload and leaves the reaction
        /// to the current page.
        /// </summary>
        void OnStartMatchMessage(StartMatchMessage i)
        {
            _presenter.OnStartMatch();
        }

        void OnOpponentLeaveNotification(OpponentLeaveNotification i)
        {
            _presenter.OnOpponentLeave();
        }

        void OnShowTutoriel(ShowTutorialMessage i)
        {
            _presenter.OnTutorial();
        }

        /// <summary>
        /// Help is opened directly and does not go through the current page. The Help property is
        /// assigned from outside through its public setter, not in the constructor.
        /// </summary>
        void OnShowHelp(ShowHelpMessage i)
        {
            Help.Open(i.Topic);
        }

        void OnShowMatch(ShowMatchMessage i)
        {
            _presenter.OnMatch();
        }

        void OnShowPvp(ShowPvpMessage i)
        {
            _presenter.OnPvp();
        }

        void OnShowPveWaiting(ShowPvpWaitingMessage i)
        {
            _presenter.OnPvpWaiting();
        }

        void OnShowMatchEnd(ShowMatchEndMessage i)
        {
            _presenter.OnMatchEnd();
        }

        void OnShowReconnect(ReconnectMessage i)
        {
            _presenter.OnReconnect();
        }

        void OnShowNotification(ShowToastMessage i)
        {
            // The toast text is passed on to the current page, which decides how to show it.
            _presenter.OnToast(i.Text);
        }

        void OnShowLockMessage(ShowLockMessage i)
        {
            _presenter.OnLock();
        }

        void OnUpdateMatchDataTask_Play(UpdateMatchDataTask_Play i)
        {
            _presenter.OnMatchDataPlay();
        }

        void OnUpdateMatchDataTask_Over(UpdateMatchDataTask_Over i)
        {
            // Unlike the play and refresh tasks, the over task passes its data payload on to the
            // page.
            _presenter.OnMatchDataOver(i.Data);
        }

        void OnUpdateMatchDataTask_End(UpdateMatchDataTask_End i)
        {
            // The MatchEndedMessage is sent before the current page is told, so it goes out
            // whichever page is shown.
            MessageBus.Instance.Send(new MatchEndedMessage());
            _presenter.OnMatchDataEnd();
        }

        void OnShowTTTBHost(ShowTTTBHostMessage i)
        {
            _presenter.OnHostView();
        }

        void OnGoToMatchHistoryTask_Over(GoToMatchHistoryTask_Over i)
        {
            _presenter.OnMatchHistory();
        }

        void OnShowReplayPopup(ShowRematchPopupMessage i)
        {
            _presenter.OnRematchPopup();
        }

        void OnOpponentWantReplayNotification(OpponentWantReplayNotification i)
        {
            _presenter.OnOpponentWantReplay();
        }

        void OnReceiveEmot(ReceiveEmotNotification i)
        {
            // Only the emote number is forwarded, and the page resolves it.
            _presenter.OnReceiveEmot(i.MessageNumber);
        }

        void OnShowVote(ShowVoteMessage i)
        {
            _presenter.OnVote();
        }

        void OnShowTimeOutMessage(ShowTimeOutMessage i)
        {
            _presenter.OnTimeOut();
        }

        void OnShowLeaveMessage(ShowLeaveMessage i)
        {
            _presenter.OnLeave();
        }

        void OnShowMatchInfo(ShowMatchInfoMessage i)
        {
            // Match info is written into the model and not forwarded to the page, so it does not
            // change which page is shown.
            Model.MatchInfo.Set(i.GameType, i.PlayerName, i.OpponentName, i.OpponentDifficulty);
        }

        void OnUpdateMatchDataTask_Refresh(UpdateMatchDataTask_Refresh i)
        {
            _presenter.OnMatchDataRefresh();
        }

        void OnShowMatchRanking(ShowMatchRanking i)
        {
            _presenter.OnMatchRanking();
        }

        void OnShowEndListMessage(ShowEndListMessage i)
        {
            _presenter.OnEndList();
        }
    }
}
