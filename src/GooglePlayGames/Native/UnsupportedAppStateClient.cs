using System;
using GooglePlayGames.BasicApi;
using GooglePlayGames.OurUtils;

namespace GooglePlayGames.Native
{
    /// <summary>
    /// Every call throws NotImplementedException carrying the constructor's message, so listeners
    /// are never invoked.
    /// </summary>
    internal class UnsupportedAppStateClient : AppStateClient
    {
        private readonly string mMessage;

        internal UnsupportedAppStateClient(string message)
        {
            mMessage = Misc.CheckNotNull(message);
        }

        /// <summary>
        /// Loads the App State.
        /// </summary>
        /// <param name="slot">Slot.</param>
        /// <param name="listener">Listener.</param>
        public void LoadState(int slot, OnStateLoadedListener listener)
        {
            // Thrown synchronously, so callers need a try/catch rather than waiting on the
            // listener.
            throw new NotImplementedException(mMessage);
        }

        /// <summary>
        /// Updates the app state.
        /// </summary>
        /// <param name="slot">Slot.</param>
        /// <param name="data">Data.</param>
        /// <param name="listener">Listener.</param>
        public void UpdateState(int slot, byte[] data, OnStateLoadedListener listener)
        {
            throw new NotImplementedException(mMessage);
        }

    }
}
