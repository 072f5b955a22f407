// The start: does the engine's part. It builds and loads the "GamePlayer" scene, runs frames and
// turns typed commands into what the engine would deliver or a game script would call.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using static GamePlayerScene;

// Program.cs file overview: none, because its first code line is unnumbered.
const string Usage = "commands: wait S, score N, target N, hit, touch, stop, close, skip, restart, move X Y, camera X Y, clamp X Y PX PY, spawn PX PY, top S, right PX PY";
var invariant = CultureInfo.InvariantCulture;
// Rounds to two decimals. Adding 0f turns a negative zero into a positive one, so -0.001 prints as
// 0, not -0.
string F(float value) => (MathF.Round(value, 2) + 0f).ToString(invariant);
string OnOff(Canvas canvas) => canvas.enabled ? "on" : "off";
void Show(Vector3 position) => Console.WriteLine($"position={F(position.x)},{F(position.y)}");
void State()
{
    var spike = SpikeCollider.transform.position;
    Console.WriteLine($"state={GameManager.GameState} score={Score.text} scale={F(Score.rectTransform.localScale.x)} "
        + $"continue={OnOff(ContinueCanvas)} count={CountDown.text} gameover={OnOff(GameOverCanvas)} total={Total.text} "
        + $"banner={(Advertisement.Banner.shown ? Advertisement.Banner.position.ToString() : "hidden")} spike={F(spike.x)},{F(spike.y)}");
}

Play();
State();
// Reads commands until the input ends, which is when ReadLine gives null.
for (string line; (line = Console.ReadLine()) != null;)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // Each word after the command is parsed in the invariant culture. A word that doesn't parse
    // becomes NaN, so Numbers rejects the whole command.
    var n = words.Skip(1).Select(word => float.TryParse(word, NumberStyles.Float, invariant, out var value) ? value : float.NaN).ToArray();
    // True only when there are exactly count finite arguments. So Numbers(0) means the command
    // takes none, and "move 1" or "wait Infinity" fall through to the usage line.
    bool Numbers(int count) => n.Length == count && n.All(float.IsFinite);
    int points = 0;
    // Needs exactly one integer argument. TryParse writes it into points, which the case body then
    // reads.
    bool Points() => words.Length == 2 && int.TryParse(words[1], NumberStyles.Integer, invariant, out points);
    switch (words.FirstOrDefault())
    {
        // Seconds become frames of 1/60 s, rounded: "wait 1.5" runs 90 frames, and a negative time
        // runs none.
        case "wait" when Numbers(1): Frames((int)MathF.Round(n[0] * 60)); break;
        case "score" when Points(): ScoreManager.Instance.AddScore(points); break;
        case "target" when Points(): ScoreManager.Instance.CurrentSore(points); break;
        // hit hands the player's collider to the spike's trigger, while touch hands it the spike's
        // own collider.
        case "hit" when Numbers(0): Touch(PlayerCollider); break;
        case "touch" when Numbers(0): Touch(SpikeCollider); break;
        case "stop" when Numbers(0): ContinueScreenController.offConruntine(); break;
        case "close" when Numbers(0): Continue.HidenContinueCanvas(); break;
        case "skip" when Numbers(0): Continue.HidenContinueCanvasAndShowGameOVer(); break;
        case "restart" when Numbers(0): GameOver.Load(); break;
        case "move" when Numbers(2): SpikeCollider.transform.position = new Vector3(n[0], n[1]); break;
        case "camera" when Numbers(2): MainCamera.transform.position = new Vector3(n[0], n[1], -10); break;
        case "clamp" when Numbers(4): Show(Viewport.Instance.PlayerMoveablePosition(new Vector3(n[0], n[1], 0), n[2], n[3])); break;
        case "spawn" when Numbers(2): Show(Viewport.Instance.RandomEnemySpawnPostion(n[0], n[1])); break;
        case "top" when Numbers(1): Show(Viewport.Instance.RandomPosition(n[0])); break;
        case "right" when Numbers(2): Show(Viewport.Instance.RandomRightHalfPostion(n[0], n[1])); break;
        // An unknown command, an empty line or bad arguments print the usage and skip the state
        // line.
        default: Console.WriteLine(Usage); continue;
    }
    State();
}
