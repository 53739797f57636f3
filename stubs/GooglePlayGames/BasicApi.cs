// Stand-in for the Play Games plugin's app state API and utilities, which are not rebuilt here.
using System;

namespace GooglePlayGames.BasicApi
{
    public interface AppStateClient
    {
        void LoadState(int slot, OnStateLoadedListener listener);

        void UpdateState(int slot, byte[] data, OnStateLoadedListener listener);
    }

    public interface OnStateLoadedListener
    {
    }
}

namespace GooglePlayGames.OurUtils
{
    public static class Misc
    {
        public static T CheckNotNull<T>(T value) => value == null ? throw new ArgumentNullException() : value;
    }
}
