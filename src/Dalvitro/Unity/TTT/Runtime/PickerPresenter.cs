/*
 * Connects a picker panel to an option selector and the shared event bus. Opening the panel clears
 * queued bus events and opens the selector on the model's options and selected index. A selection
 * calls the owner's callback, updates the model and publishes an OptionSelectedEvent.
 * ValueChangedEvents from the bus update the model and redraw the panel until Dispose
 * unsubscribes.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class PickerPresenter : PresenterBase, IDisposable
	{
		private readonly PickerModel Model;
		private readonly Action<int> OnSelected;
		private readonly ItemFactory Factory;
		private readonly Action<Action> ShowAction;
		private readonly Action<Action> HideAction;
		private readonly SubscriptionGroup Subscriptions;
		private readonly PickerPanel Panel;
		private OptionSelector Selector;
		/// <summary>
		/// Makes Dispose run its teardown only once.
		/// </summary>
		private bool Disposed;
		/// <summary>
		/// Counts items added through the panel's add action.
		/// </summary>
		private uint AddCount;

		public PickerPresenter(PickerModel iModel, Action<int> iOnSelected, ItemFactory iFactory, PickerPanelConfig iConfig, Action<Action> iShowAction, Action<Action> iHideAction)
		{
			Model = iModel;
			OnSelected = iOnSelected;
			Factory = iFactory;
			ShowAction = iShowAction;
			HideAction = iHideAction;
			Panel = new PickerPanel(iModel, HandleOpen, HandleAdd, iConfig);
			Subscriptions = new SubscriptionGroup();
			EventBus.Default.Subscribe<ValueChangedEvent>(HandleValueChanged, Subscriptions);
			InitSelector();
		}

		public UINode Root
		{
			get { return Panel.Root; }
			set { Panel.Root = value; }
		}

		private void InitSelector()
		{
			Selector = new OptionSelector(ShowAction, HandleHide, HandleSelect);
		}

		public void Show()
		{
			Panel.Show();
		}

		public void Run(Action iAction)
		{
			iAction.Invoke();
		}

		public void Dispose()
		{
			if (Disposed)
			{
				return;
			}
			Disposed = true;

			Subscriptions.Dispose();
			// Only adds beyond the first are reported: three adds report 2, and zero or one report
			// nothing.
			if (AddCount > 1u)
			{
				Statistics.Instance.Counter.Add(AddCount - 1u);
			}
			Selector.DisposeImm();
			Panel.DisposeImm();
		}

		public void Hide()
		{
			Panel.Hide();
		}

		public string GetTitle()
		{
			return Model.Title;
		}

		public void Refresh(Action iAction = null)
		{
			// Plays the panel intro, waits 0.1 s, then runs iAction.
			Sequence.Begin(Panel.PlayIntro).Wait(0.1f).Then(iAction).Run(null);
		}

		private void HandleOpen()
		{
			EventBus.Queue.Clear();
			Selector.Open(Model.Options, Model.SelectedIndex);
		}

		private void HandleValueChanged(ValueChangedEvent iEvent)
		{
			UpdateValue(iEvent.Value);
		}

		private void HandleAdd()
		{
			var lItem = Factory.Create();
			Panel.Items.Add(lItem);
			AddCount++;
		}

		private void UpdateValue(ushort iValue)
		{
			Model.SetValue(iValue);
			Panel.UpdateView();
		}

		private void HandleHide(Action iAction)
		{
			// The panel collapses first; iAction is then handed to the owner's hide callback.
			Panel.Collapse();
			HideAction.Invoke(iAction);
		}

		private void HandleSelect(int iIndex)
		{
			// The callback runs before Model.Select, so it still sees the previous selection in
			// the model.
			OnSelected.Invoke(iIndex);
			Model.Select(iIndex);
			EventBus.Default.Publish(new OptionSelectedEvent(iIndex));
		}
	}
}
