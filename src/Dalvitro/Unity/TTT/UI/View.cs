/*
 * Base class for UI views driven by a presenter. The static constructor takes the shader and
 * texture repos from AssetRepo once per closed generic type. A view is prepared, then displayed,
 * and on display its registered back-button action, if any, is pushed to the native back listener.
 * Disposal runs once and tears down the tokens, the back button, the subclass and finally the
 * presenter.
 */
using System;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.Widgets;

using IContext = Dalvitro.Unity.Context;

namespace Dalvitro.Unity.TTT.UI
{
    public abstract class View<TPresenter> : IView
            where TPresenter : IDisposable
    {
        #region [Core Assets]
        protected static readonly ShaderRepo shaders;
        protected static readonly TextureRepo textures;
        #endregion

        /// <summary>
        /// Runs once per View&lt;T&gt; instantiation, because C# gives each closed generic type its
        /// own static fields.
        /// </summary>
        static View()
        {
            var ar = AssetRepo.Instance;
            shaders = ar.Shaders;
            textures = ar.Textures;
        }

        private readonly BackButtonController backButton;
        protected readonly ActionsToken disposeToken;

        protected readonly TPresenter presenter;
        private bool disposed;
        protected bool visible;

        protected View(TPresenter presenter)
        {
            disposeToken = new ActionsToken();

            this.presenter = presenter;
            backButton = new BackButtonController();
            ZOrder = 0;
        }

        public float ZOrder { protected get; set; }

        public void DisableInput()
        {
            IContext.Input.Disable();
        }

        /// <summary>
        /// The back action is pushed only after the subclass reports that display has finished, and
        /// then the caller's callback runs.
        /// </summary>
        public void Display(Action oc)
        {
            visible = true;

            OnDisplay(() =>
                {
                    backButton.EnableIfRegistered();
                    oc.InvokeIfNotNull();
                });
        }

        protected abstract void OnDisplay(Action oc);

        /// <summary>
        /// The disposed flag makes repeated calls do nothing, and the presenter is disposed last,
        /// after the subclass's OnDispose.
        /// </summary>
        public void Dispose()
        {
            if (disposed) return;

            disposed = true;

            disposeToken.Dispose();

            backButton.Dispose();

            OnDispose();

            presenter.Dispose();
        }

        protected abstract void OnDispose();

        public void EnableInput()
        {
            IContext.Input.Enable();
        }

        protected void DeregisterBackButtonAction()
        {
            backButton.Deregister();
        }

        protected void DisableBackButtonSupport()
        {
            backButton.Disable();
        }

        /// <summary>
        /// The callback runs 0.1 seconds after OnPrepare returns.
        /// </summary>
        public void Prepare(Action oc = null)
        {
            OnPrepare();
            Wait.For(0.1f).Then(oc);
        }

        protected abstract void OnPrepare();

        public void PrepareAndDisplay(Action oc = null)
        {
            Start.With(Prepare)
                 .Then(Display)
                 .Then(oc)
                 .Run();
        }

        protected void RegisterBackButtonAction(Action action)
        {
            backButton.Register(action);
        }

        /// <summary>
        /// Unlike RegisterBackButtonAction, this pushes the new action to the listener immediately.
        /// </summary>
        protected void ReplaceBackButtonAction(Action action)
        {
            backButton.Deregister();
            backButton.Register(action);
            backButton.EnableIfRegistered();
        }

        #region [BackButtonController]
        /// <summary>
        /// Tracks one back action at a time. Register keeps the first action until Deregister
        /// clears it, and EnableIfRegistered pushes it to the listener. Disable must come before
        /// any Register, or it throws.
        /// </summary>
        private class BackButtonController
        {
            private readonly INativeBackListener listener;
            private Action action;
            private bool deregistered;
            private bool disabled;
            private bool pushed;

            public BackButtonController()
            {
                listener = Dalvitro.Unity.Services.SL.Get<INativeBackListener>();
            }

            public void EnableIfRegistered()
            {
                if (disabled) return;
                if (action == null) return;

                pushed = true;
                listener.Push(action);
            }

            /// <summary>
            /// Pops from the listener only if the action was pushed; an action that was never
            /// pushed is simply forgotten.
            /// </summary>
            public void Deregister()
            {
                if (deregistered) return;
                if (action == null) return;
                if (disabled) return;

                if (!pushed)
                {
                    action = null;
                    deregistered = true;
                    return;
                }

                listener.Pop(action);
                action = null;
                deregistered = true;
            }

            public void Disable()
            {
                if (action != null)
                    throw new InvalidOperationException("You can't disable back button support after registering a back action!");

                disabled = true;
            }

            /// <summary>
            /// Only a pushed action is passed to EnsureNot, so a disabled or never-pushed
            /// controller leaves the listener alone.
            /// </summary>
            public void Dispose()
            {
                if (disabled) return;
                if (!pushed) return;

                listener.EnsureNot(action);
            }

            public void Register(Action action)
            {
                // A second Register while an action is held is ignored, which is why
                // ReplaceBackButtonAction deregisters first.
                if (this.action != null) return;
                if (disabled) return;

                deregistered = false;
                this.action = action;
            }
        }
        #endregion
    }
}
