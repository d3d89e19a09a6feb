using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// The shared context under its short names; every member hands on to Context.
    /// </summary>
    public static class BD
    {
        public static class WC
        {
            public static void EB()
            {
                Context.Networking.OnDispatch();
            }

            public static void FB()
            {
                Context.Networking.OnPoll();
            }

            public static event Action GB
            {
                add { Context.Networking.Dispatch += value; }
                remove { Context.Networking.Dispatch -= value; }
            }

            public static event Action HB
            {
                add { Context.Networking.Poll += value; }
                remove { Context.Networking.Poll -= value; }
            }
        }

        public static class XC
        {
            public static bool CB
            {
                get { return Context.Debug.IsClonedInstance; }
            }

            public static bool DB
            {
                get { return Context.Debug.MultiPlayerUsesCpu; }
                set { Context.Debug.MultiPlayerUsesCpu = value; }
            }

            public static bool EB
            {
                get { return Context.Debug.ShowDiagnostics; }
            }
        }

        public static class YC
        {
            public static void HB()
            {
                Context.Input.Disable();
            }

            public static void HB(float delay)
            {
                Context.Input.Disable(delay);
            }

            public static void IB()
            {
                Context.Input.Enable();
            }

            public static void IB(float delay)
            {
                Context.Input.Enable(delay);
            }

            public static bool JB
            {
                get { return Context.Input.Enabled; }
            }
        }

        public static class AD
        {
            public static event Action CC
            {
                add { Context.Eventing.ApplicationPaused += value; }
                remove { Context.Eventing.ApplicationPaused -= value; }
            }

            public static event Action DC
            {
                add { Context.Eventing.ApplicationResumed += value; }
                remove { Context.Eventing.ApplicationResumed -= value; }
            }

            public static event Action EC
            {
                add { Context.Eventing.FixedUpdate += value; }
                remove { Context.Eventing.FixedUpdate -= value; }
            }

            public static event Action FC
            {
                add { Context.Eventing.LateUpdate += value; }
                remove { Context.Eventing.LateUpdate -= value; }
            }

            public static event Action GC
            {
                add { Context.Eventing.PostUpdate += value; }
                remove { Context.Eventing.PostUpdate -= value; }
            }

            public static event Action HC
            {
                add { Context.Eventing.PreFixedUpdate += value; }
                remove { Context.Eventing.PreFixedUpdate -= value; }
            }

            public static event Action IC
            {
                add { Context.Eventing.PreUpdate += value; }
                remove { Context.Eventing.PreUpdate -= value; }
            }

            public static event Action JC
            {
                add { Context.Eventing.Update += value; }
                remove { Context.Eventing.Update -= value; }
            }

            public static event Action KC
            {
                add { Context.Eventing.Update_CrossScene += value; }
                remove { Context.Eventing.Update_CrossScene -= value; }
            }

            public static void LC()
            {
                Context.Eventing.ClearAllSubscriptions();
            }

            public static void MC()
            {
                Context.Eventing.OnApplicationPaused();
            }

            public static void NC()
            {
                Context.Eventing.OnApplicationResumed();
            }

            public static void OC<T>(T e) where T : class, IBroadcastEvent
            {
                Context.Eventing.BroadcastEvent(e);
            }

            public static void PC()
            {
                Context.Eventing.OnFixedUpdate();
            }

            public static void QC()
            {
                Context.Eventing.OnLateUpdate();
            }

            public static void RC()
            {
                Context.Eventing.OnPostUpdate();
            }

            public static void SC()
            {
                Context.Eventing.OnPreFixedUpdate();
            }

            public static void TC()
            {
                Context.Eventing.OnPreUpdate();
            }

            public static void UC()
            {
                Context.Eventing.OnUpdate();
            }

            public static void VC(Action onUpdate)
            {
                Context.Eventing.OneTimeUpdate(onUpdate);
            }

            public static void WC<T>(Action<T> subscriber, TC token = null) where T : IBroadcastEvent
            {
                Context.Eventing.SubscribeToEvent(subscriber);
                if (token != null)
                {
                    token.BJ(() => Context.Eventing.UnsubscribeFromEvent(subscriber));
                }
            }

            public static void XC<T>(Action<T> subscriber) where T : IBroadcastEvent
            {
                Context.Eventing.UnsubscribeFromEvent(subscriber);
            }
        }
    }
}
