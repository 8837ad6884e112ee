/*
 * Starts the game as a new guest would and checks it reaches scene Main with a built floor.
 */
using Xunit;

/// <summary>
/// xUnit never runs tests of one collection in parallel, so the shared engine statics stay
/// unshared.
/// </summary>
[Collection("engine")]
public class StartTests
{
    [Fact]
    public void GuestReachesMainWithABuiltFloor()
    {
        Start.GuestToMain();
        Assert.True(RoomManager.roomDataMineCount > 0);
        Assert.NotNull(GlobalController.main.player);
    }
}
