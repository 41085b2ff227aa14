// The start: plays the host's part. It builds the boot scene, adds each scene's objects as it loads,
// presses Return on the title, then launches the ball and makes it hit an enemy again and again, printing
// each scene change and the score and level labels, until the trial countdown ends the play.
using System;
using StandIn;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

Host.Reset();
Debug.unityLogger.logEnabled = false;
GameObject ball = null, enemy = null;
SceneManager.sceneLoaded += (scene, mode) =>
{
    Console.WriteLine("scene: " + scene.name);
    if (scene.name == "TitleScene") { Scenes.Title(); Host.Press(KeyCode.Return); }
    if (scene.name == "OutField_a_Scene") { ball = Scenes.Field(60f); enemy = GameObject.Find("Enemy"); }
};
Scenes.Logo();
Console.WriteLine("scene: boot (logo)");

string shown = "";
bool launched = false;
float clock = 0f;
while (SceneManager.GetActiveScene().name != "GameOverScene" && clock < 600f)
{
    Host.Frame();
    clock += 1f / 60;
    if (ball == null) continue;
    Host.Release(KeyCode.Return);
    var labels = GameObject.Find("ScoreLabel").GetComponent<TextMeshProUGUI>().text + "  " + GameObject.Find("LevelLabel").GetComponent<TextMeshProUGUI>().text;
    if (labels.Trim() == "") continue; // the field's scripts start on its first frame
    if (labels != shown) Console.WriteLine($"{clock,6:0.00}s  {labels}");
    shown = labels;
    if (!launched && Host.Touch(ball, GameObject.Find("Launcher")))
    {
        ball.GetComponent<PlayerBallController>().pushDown();
        ball.GetComponent<PlayerBallController>().pushUp();
        Console.WriteLine("ball launched, velocity " + ball.GetComponent<Rigidbody2D>().velocity);
        launched = true;
    }
    if (Host.Touch(ball, enemy)) Host.Frame();
    Host.Part(ball, enemy);
}
Console.WriteLine("play ended in " + SceneManager.GetActiveScene().name);
