/*
 * Drives the GamePlayer scene through the host helpers and checks how the game's scripts answer
 * deaths, the countdown, scoring, restarts, viewport positions, the spike and the banner. All
 * tests share one static engine, scene fields and singletons, so parallel runs are turned off and
 * each test starts from a reset and a fresh play.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;
using static GamePlayerScene;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    public GameTests()
    {
        // Reset removes every object, kept ones included, so managers from an earlier test can't
        // carry into this one.
        Engine.Reset();
        Play();
    }

    static (string, float) Shown() => (Score.text, Score.rectTransform.localScale.x);

    [Fact]
    public void SpikeKillsOnlyThePlayer()
    {
        // The spike touching itself must not kill; only the player's collider sets game over and
        // opens the continue screen.
        Touch(SpikeCollider);
        Assert.Equal(GameState.Playing, GameManager.GameState);
        Assert.False(ContinueCanvas.enabled);
        Touch(PlayerCollider);
        Assert.Equal(GameState.GameOver, GameManager.GameState);
        Assert.True(ContinueCanvas.enabled);
    }

    [Fact]
    public void CountdownRunsOnceFromTenThenShowsGameOver()
    {
        GameManager.onGamever();
        Assert.False(ContinueCanvas.enabled);
        Assert.Equal("10", CountDown.text);
        Touch(PlayerCollider);
        Frames(180);
        // A second death 180 frames later must not restart the countdown: 660 frames in, it reads
        // 2, and 100 more frames take it to 0 and swap the canvases.
        Touch(PlayerCollider);
        Frames(480);
        Assert.Equal(("2", true, false), (CountDown.text, ContinueCanvas.enabled, GameOverCanvas.enabled));
        Frames(100);
        Assert.Equal(("0", false, true), (CountDown.text, ContinueCanvas.enabled, GameOverCanvas.enabled));
    }

    [Fact]
    public void ContinueScreenStopsAndHides()
    {
        ContinueScreenController.offConruntine();
        Touch(PlayerCollider);
        Frames(60);
        // Stopping the coroutine one second in freezes the count at 9 and keeps game over from
        // showing, however many frames follow.
        ContinueScreenController.offConruntine();
        Frames(600);
        Assert.Equal(("9", true, false), (CountDown.text, ContinueCanvas.enabled, GameOverCanvas.enabled));
        Continue.HidenContinueCanvasAndShowGameOVer();
        Assert.Equal((false, true), (ContinueCanvas.enabled, GameOverCanvas.enabled));
        ContinueCanvas.enabled = true;
        Continue.HidenContinueCanvas();
        Assert.False(ContinueCanvas.enabled);
    }

    [Fact]
    public void ScoreCountsUpOnePointAFrame()
    {
        ScoreManager.Instance.AddScore(3);
        Assert.Equal(("1", 1.2f), Shown());
        ScoreManager.Instance.AddScore(3);
        Frames(4);
        // The shown score climbs while scaled to 1.2, drops back to 1 a frame after reaching the
        // total, and a lower target leaves it as it is.
        Assert.Equal(("6", 1.2f), Shown());
        Frames(1);
        Assert.Equal(("6", 1f), Shown());
        ScoreManager.Instance.CurrentSore(1);
        Frames(1);
        Assert.Equal(("6", 1f), Shown());
    }

    [Fact]
    public void TotalFollowsTheShownScoreOnlyInGameOver()
    {
        ScoreManager.Instance.AddScore(2);
        Frames(3);
        Assert.Equal("", Total.text);
        Touch(PlayerCollider);
        ScoreManager.Instance.AddScore(2);
        Frames(3);
        Assert.Equal("4", Total.text);
    }

    [Fact]
    public void RestartRebuildsTheSceneAndKeepsTheManagers()
    {
        var (manager, scores, oldContinue) = (GameManager.Instance, ScoreManager.Instance, ContinueCanvas);
        ScoreManager.Instance.AddScore(5);
        Touch(PlayerCollider);
        Continue.HidenContinueCanvas();
        GameOver.Load();
        Frames(1);
        Assert.Same(manager, GameManager.Instance);
        Assert.Same(scores, ScoreManager.Instance);
        // The rebuilt scene's own managers are destroyed while the kept instances stay, and
        // destroyed objects compare equal to null.
        Assert.True(Game == null && Scoring == null);
        Assert.Equal((GameState.GameOver, "0"), (GameManager.GameState, Score.text));
        MainCamera.transform.position = new Vector3(10, 0, -10);
        Frames(1);
        // With the camera at x=10, the half width is 5 × 16/9 ≈ 8.889, so an x of 100 clamps to
        // 18.889.
        Assert.Equal(18.889f, Viewport.Instance.PlayerMoveablePosition(new Vector3(100, 0), 0, 0).x, 3);
        Touch(PlayerCollider);
        Assert.True(ContinueCanvas.enabled);
        Assert.False(oldContinue.enabled);
    }

    [Fact]
    public void ViewportGivesPositionsInsideTheScreen()
    {
        var view = Viewport.Instance;
        var clamped = view.PlayerMoveablePosition(new Vector3(20, -20, 5), 1, 1);
        Assert.Equal((7.889f, -4f, 0f), (MathF.Round(clamped.x, 3), clamped.y, clamped.z));
        // A padding of 6 makes the lower bound, 1, exceed the upper bound, -1, and the stub's
        // Clamp then gives the upper one.
        Assert.Equal(-1f, view.PlayerMoveablePosition(Vector3.zero, 0, 6).y);
        var spawn = view.RandomEnemySpawnPostion(0, 1);
        Assert.Equal(8.889f, spawn.x, 3);
        Assert.InRange(spawn.y, -4f, 4f);
        var right = view.RandomRightHalfPostion(1, 1);
        Assert.InRange(right.x, 0f, 7.889f);
        Assert.InRange(right.y, -4f, 4f);
        MainCamera.transform.position = new Vector3(0, 10, -10);
        Frames(1);
        var top = view.RandomPosition(0);
        Assert.InRange(top.x, -8.789f, 8.789f);
        Assert.Equal(15f, top.y);
    }

    [Fact]
    public void SpikeIsKeptOnScreenVertically()
    {
        Assert.Equal(new Vector3(3, 2), SpikeCollider.transform.position);
        SpikeCollider.transform.position = new Vector3(4, 20);
        Frames(1);
        // A spike at y=20 is pulled back to the top edge, 5 with the camera at the origin, while x
        // stays 4.
        Assert.Equal(new Vector3(4, 5), SpikeCollider.transform.position);
    }

    [Fact]
    public void BannerShowsAtItsPositionUntilItsSceneGoes()
    {
        Assert.True(Advertisement.Banner.shown);
        // Serialize sets the field after Awake and OnEnable but before the next frame's Start.
        Engine.Serialize(new GameObject("Ad").AddComponent<ShowBannerAds>(), "_bannerPosition", BannerPosition.TOP_LEFT);
        Frames(1);
        Assert.Equal((true, BannerPosition.TOP_LEFT), (Advertisement.Banner.shown, Advertisement.Banner.position));
        GameOver.Load();
        Assert.False(Advertisement.Banner.shown);
    }
}
