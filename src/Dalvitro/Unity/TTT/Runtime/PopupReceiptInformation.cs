/*
 * Adds playing time to PlayerData.Current.SecondsPlayed. Create stamps a UTC start time and starts
 * a 120-second coroutine. When that coroutine fires, when Pause runs, or when the object is
 * disposed, Commit adds the elapsed whole seconds; on the timer path, timing then restarts.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class PopupReceiptInformation : IDisposable
    {
        private static int Index;

        private DateTime m_DateTime;
        private AutoCoroutine m_CoroutineHandler;
        private bool m_Counting;

        public PopupReceiptInformation()
        {
            Create();
        }

        public void Dispose()
        {
            UnityEngineExtension.Destroy(m_CoroutineHandler);
            Commit();
        }

        public void Pause()
        {
            UnityEngineExtension.Destroy(m_CoroutineHandler);
            Commit();
        }

        public void Play()
        {
            Create();
        }

        private void Create()
        {
            m_DateTime = DateTime.UtcNow;
            m_Counting = true;
            m_CoroutineHandler = new AutoCoroutine(120.0f, CoroutineCallback).Play();
        }

        private void CoroutineCallback()
        {
            UnityEngineExtension.Destroy(m_CoroutineHandler);
            Commit();
            Create();
        }

        private void Commit()
        {
            // m_Counting stops a second commit from counting the same span twice, as when Pause is
            // followed by Dispose.
            if (!m_Counting)
            {
                return;
            }
            m_Counting = false;
            // The int cast truncates, so 119.8 seconds adds 119.
            int elapsedSeconds = (int)MathUtility.Clamp(DateTime.UtcNow.Subtract(m_DateTime).TotalSeconds, 0.00);
            PlayerData playerData = PlayerData.Current;
            playerData.SecondsPlayed = playerData.SecondsPlayed + elapsedSeconds;
        }
    }
}
