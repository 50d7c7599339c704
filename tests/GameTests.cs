/*
 * Checks UiManager1 and enemyManager through a new PlayScene per test, using direct calls or scene
 * frames. It asserts on the stubs' static state: time scale, volume, shown ads, requested scene
 * and quit flag. The constructor resets time scale, volume and the ad lists because static fields
 * keep their values from earlier tests.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    PlayScene scene;
    UiManager1 manager;

    public GameTests()
    {
        Time.timeScale = 1f;
        AudioListener.volume = 1f;
        AdNetwork.shown.Clear();
        AdNetwork.loading.Clear();
        scene = new PlayScene();
        manager = scene.manager;
    }

    static bool Shown(MonoBehaviour widget) => widget.gameObject.activeSelf;

    static void AssertRunning() => Assert.Equal((1f, 1f), (Time.timeScale, AudioListener.volume));

    [Fact]
    public void StartShowsBannerOnceLoadedAndLoadsInterstitial()
    {
        // This frame completes the loads queued by Start, which is what lets the banner show.
        scene.Frame("");
        Assert.Equal(new[] { "bottom banner" }, AdNetwork.shown);
        Assert.True(UiManager1.interstitial.IsLoaded());
    }

    [Fact]
    public void EscapePausesAndOpensEscapeMenuButLeavesOtherScales()
    {
        manager.GameOverActivated();
        scene.Frame("Escape");
        Assert.Equal(0f, Time.timeScale);
        Assert.False(Shown(manager.gameoverbuttons[0]));
        Assert.True(Shown(manager.EscapeButtons[0]));
        Assert.False(Shown(manager.togglepause[0]));
        // A second Escape at a scale other than 1 is expected to leave that scale alone.
        Time.timeScale = 0.5f;
        scene.Frame("Escape");
        Assert.Equal(0.5f, Time.timeScale);
    }

    [Fact]
    public void PauseTogglePausesMutesAndShowsLoadedAdThenResumes()
    {
        // No frame has finished the ad load yet, so no ad is expected. After the frame, the
        // toggles alternate between resume and pause, and the pause shows the now loaded
        // interstitial.
        manager.ToggleSound();
        Assert.Empty(AdNetwork.shown);
        scene.Frame("");
        manager.ToggleSound();
        AssertRunning();
        manager.ToggleSound();
        Assert.Equal((0f, 0f), (Time.timeScale, AudioListener.volume));
        Assert.Equal("interstitial", AdNetwork.shown[^1]);
    }

    [Fact]
    public void GameOverShowsItsButtonsAndHidesPauseToggle()
    {
        manager.GameOverActivated();
        Assert.True(Shown(manager.gameoverbuttons[0]));
        Assert.False(Shown(manager.togglepause[0]));
    }

    [Fact]
    public void MenuResumesAsksForStartAndShowsInterstitial()
    {
        // Pausing first shows that Menu must restore time scale and volume to 1.
        manager.ToggleSound();
        scene.Frame("Menu");
        AssertRunning();
        Assert.Equal("start", SceneManager.requestedScene);
        Assert.Equal("interstitial", AdNetwork.shown[^1]);
    }

    [Fact]
    public void ReStartResumesRequestsFreshInterstitialAndAsksForPlay()
    {
        scene.Frame("ToggleSound");
        manager.ReStart();
        AssertRunning();
        // ReStart is expected to request a new interstitial load, which stays unfinished until
        // another frame runs.
        Assert.False(UiManager1.interstitial.IsLoaded());
        Assert.Equal("play", SceneManager.requestedScene);
    }

    [Fact]
    public void ExitShowsInterstitialAndQuits()
    {
        scene.Frame("Exit");
        Assert.Equal("interstitial", AdNetwork.shown[^1]);
        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void ResumeRunsGameAndHidesEscapeMenu()
    {
        manager.ToggleSound();
        scene.Frame("Escape");
        manager.Resume();
        AssertRunning();
        Assert.False(Shown(manager.EscapeButtons[0]));
        Assert.True(Shown(manager.togglepause[0]));
        manager.ToggleSound();
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void EnemyMovesDownUntilTimeScaleIsZero()
    {
        // Each frame is 0.5 unscaled seconds. One frame at scale 1 should bring y to -2, and the
        // frame at scale 0 should add nothing.
        scene.Frame("");
        Time.timeScale = 0f;
        scene.Frame("");
        Assert.Equal(-2f, scene.enemy.transform.localPosition.y);
    }

    [Fact]
    public void ShowAdUnityShowsInterstitial()
    {
        scene.Frame("ShowAdUnity");
        Assert.Equal("interstitial", AdNetwork.shown[^1]);
    }

    [Fact]
    public void DontrunThroughInstanceStopsEnemy()
    {
        // Calls through the static instance, which should refer to the enemy the scene created, so
        // the following frame must leave y at 0.
        enemyManager.instance.Dontrun();
        scene.Frame("");
        Assert.Equal(0f, scene.enemy.transform.localPosition.y);
    }
}
