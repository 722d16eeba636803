/*
 * Each test gets a fresh Host whose constructor builds and wires the scene, then resets the shared
 * statics. Tests feed Run the same lines Main reads and check the ball's transform or the status
 * line from Show.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job, driven through the example's commands. The scripts keep their state in statics,
/// so every test starts from the values that buttonClicked sets, and all stay in this one class so
/// that none run at once.
/// </summary>
public class GameTests
{
    private readonly Host host = new Host();

    public GameTests()
    {
        // This is called directly rather than through "click", because the play-again button
        // starts off.
        host.buttonController.buttonClicked();
    }

    [Fact]
    public void ArrowKeysRollTheBallUntilTheRoundIsOver()
    {
        Vector3 start = host.ball.transform.position;
        // At the 0.02 s fixed step, one second is round(1 / 0.02) = 50 frames with Horizontal held
        // at 1.
        host.Run("right 1");
        Assert.True(host.ball.transform.position.x > start.x);
        host.Run("up 1");
        Assert.True(host.ball.transform.position.z > start.z);

        host.Run("hit FinishGround");
        Vector3 end = host.ball.transform.position;
        host.Run("left 1");
        // Vector3 is a struct, so Equal compares x, y and z, and the ball must not move after a
        // win.
        Assert.Equal(end, host.ball.transform.position);
    }

    [Fact]
    public void TouchingFinishGroundWinsAndStopsTheCountdown()
    {
        string won = host.Run("hit FinishGround");
        Assert.Contains("result \"You Won!\" (0, 0.608, 0) | play again on", won);
        // Five seconds later the whole line, countdown included, is unchanged.
        Assert.Equal(won, host.Run("wait 5"));
    }

    [Fact]
    public void EachObstacleHitSpendsAnAttemptAndTheFifthLoses()
    {
        Assert.Contains("| 4 attempts left |", host.Run("hit Wall"));
        host.Run("hit InnerGround");
        // The InnerGround hit between the two hits spends no attempt, so the count stays at 4.
        Assert.Contains("| 4 attempts left |", host.Run("hit OuterGround"));
        for (int hit = 0; hit < 3; hit++)
            host.Run("hit Wall");
        string lost = host.Run("hit Wall");
        Assert.Contains("| 0 attempts left | result \"You Lost\" (0.608, 0, 0) | play again on", lost);
        Assert.Equal(lost, host.Run("hit Wall"));
    }

    [Fact]
    public void TheCountdownFallsInWholeSecondsAtTwoFifthsOfPlayTimeAndLosesAtZero()
    {
        // 2.4 s runs 120 frames and 0.2 s adds 10 more.
        Assert.Contains("| 59 seconds left |", host.Run("wait 2.4"));
        Assert.Contains("| 58 seconds left |", host.Run("wait 0.2"));
        string lost = host.Run("wait 150");
        Assert.Contains("| 0 seconds left | 5 attempts left | result \"You Lost\"", lost);
        Assert.Equal(lost, host.Run("wait 1"));
    }

    [Fact]
    public void PlayAgainRestartsTheRoundOnlyOnceItIsOver()
    {
        host.Run("right 1");
        // Run still steps one frame, but the disabled button takes no click, so the ball is not
        // put back.
        Assert.EndsWith("play again off", host.Run("click"));
        Assert.NotEqual(new Vector3(3.48f, 0.5f, -1.54f), host.ball.transform.position);

        host.Run("hit Wall");
        host.Run("wait 3");
        host.Run("hit FinishGround");
        Assert.Equal("ball (3.48, 0.5, -1.54) | 59 seconds left | 5 attempts left | result \"\" (0, 0.608, 0) | play again off", host.Run("click"));
        host.Run("right 1");
        Assert.True(host.ball.transform.position.x > 3.48f);
    }
}
