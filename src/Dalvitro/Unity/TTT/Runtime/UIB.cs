/*
 * Runs memory cleanup through its _timeout field. CB has _timeout run GC.Collect after a and then
 * call CB(a) again. DB() collects and unloads unused assets at once, and DB(a) does that and then
 * starts CB. EB schedules one DB() after a and, if b is given, starts CB(b). FB schedules one DB()
 * followed by Dispose. Each scheduling method disposes _timeout before calling DB on it again.
 */
using System;
using Dalvitro.Unity.TTT.Serializer;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class UIB : IDisposable
    {
        private readonly string _sceneType;
        private readonly TG _timeout;

        public UIB(string a)
        {
            _sceneType = a;
            _timeout = new TG();
        }

        public void CB(float a)
        {
            DisposableExtensions.SafeDispose(_timeout);
            _timeout.DB(a, delegate
            {
                GC.Collect();
                // Re-arms itself: CB(5) collects after 5 s, then schedules another 5 s, and so on.
                CB(a);
            });
        }

        public void DB()
        {
            GC.Collect();
            Resources.UnloadUnusedAssets();
        }

        public void DB(float a)
        {
            DisposableExtensions.SafeDispose(_timeout);
            DB();
            CB(a);
        }

        public void EB(float a, float? b = null)
        {
            DisposableExtensions.SafeDispose(_timeout);
            _timeout.DB(a, delegate
            {
                DB();
                if (b != null)
                {
                    CB(b.Value);
                }
            });
        }

        public void FB(float a)
        {
            DisposableExtensions.SafeDispose(_timeout);
            _timeout.DB(a, delegate
            {
                DB();
                Dispose();
            });
        }

        public void Dispose()
        {
            DisposableExtensions.SafeDispose(_timeout);
        }

        public void GB()
        {
            _timeout.EB();
        }
    }
}
