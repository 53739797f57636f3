/*
 * Checks that UnsupportedAppStateClient throws NotImplementedException carrying its constructor
 * message from both LoadState and UpdateState, and refuses a null message with
 * ArgumentNullException.
 */
using System;
using GooglePlayGames.Native;
using Xunit;

public class AppStateTests
{
    [Fact]
    public void UnsupportedClientThrowsWithItsMessageAndRefusesNone()
    {
        var client = new UnsupportedAppStateClient("no app state here");
        Assert.Equal("no app state here", Assert.Throws<NotImplementedException>(() => client.LoadState(0, null)).Message);
        Assert.Equal("no app state here", Assert.Throws<NotImplementedException>(() => client.UpdateState(0, new byte[0], null)).Message);
        Assert.Throws<ArgumentNullException>(() => new UnsupportedAppStateClient(null));
    }
}
