using UnityEngine;
using Xunit;

public class HostTests : GameTest
{
    [Fact]
    public void StartLoadsLoadingAndAnswersScreenAndQuit()
    {
        Assert.StartsWith("[", Do("screen"));
        Do("quit");
        Assert.True(Engine.QuitRequested);
    }
}
