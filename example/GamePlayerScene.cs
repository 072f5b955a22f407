using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds the "GamePlayer" scene in code, as its scene file would hold it, and does the host's
/// part that the example and the tests share: the start, frames, and the spike's trigger contacts.
/// </summary>
public static class GamePlayerScene
{
    public static Camera MainCamera;
    public static GameManager Game;
    public static ScoreManager Scoring;
    public static Text Score, CountDown, Total;
    public static Collider2D PlayerCollider, SpikeCollider;
    public static Canvas ContinueCanvas, GameOverCanvas;
    public static ContinueScreenController Continue;
    public static GameOverScreen GameOver;

    static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    public static void Build()
    {
        MainCamera = Add<Camera>("Main Camera");
        MainCamera.orthographicSize = 5;
        MainCamera.aspect = 16f / 9;
        MainCamera.transform.position = new Vector3(0, 0, -10);
        Add<Viewport>("Viewport");
        Game = Add<GameManager>("GameManager");
        Scoring = Add<ScoreManager>("ScoreManager");
        Score = Add<Text>("Score");
        Score.gameObject.AddComponent<ScoreDisplay>();
        PlayerCollider = Add<Collider2D>("Player");
        PlayerCollider.gameObject.AddComponent<Player>();
        SpikeCollider = Add<Collider2D>("Spike");
        SpikeCollider.transform.position = new Vector3(3, 2);
        SpikeCollider.gameObject.AddComponent<SpikeControler>();
        GameOverCanvas = Add<Canvas>("Game Over Canvas");
        GameOverCanvas.enabled = false;
        GameOver = GameOverCanvas.gameObject.AddComponent<GameOverScreen>();
        Total = Add<Text>("Total Score");
        Total.gameObject.AddComponent<TotalScore>();
        ContinueCanvas = Add<Canvas>("Continue Canvas");
        ContinueCanvas.enabled = false;
        Continue = ContinueCanvas.gameObject.AddComponent<ContinueScreenController>();
        CountDown = Add<Text>("Count Down");
        Engine.Serialize(Continue, "CountDwonText", CountDown);
        Engine.Serialize(Continue, "GameOverSCreen", GameOverCanvas);
        Add<ShowBannerAds>("Banner");
    }

    /// <summary>Registers the scene, loads it and runs its first frame.</summary>
    public static void Play()
    {
        SceneManager.Register("GamePlayer", Build);
        SceneManager.LoadScene("GamePlayer");
        Frames(1);
    }

    /// <summary>Runs frames of 1/60 s.</summary>
    public static void Frames(int count)
    {
        for (var i = 0; i < count; i++) Engine.Step(1 / 60f);
    }

    /// <summary>The spike's trigger meets another collider (OnTriggerEnter2D).</summary>
    public static void Touch(Collider2D other) => SpikeCollider.gameObject.SendMessage("OnTriggerEnter2D", other);
}
