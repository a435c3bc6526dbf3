// The start: makes the first scene as the engine would (AdmobAddsCalling, whose Start must come
// first, then Splash), runs frames of 1/60 s until the game has moved on to MainMenu, and prints
// each scene it reaches and whether the banner is showing.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

SceneManager.LoadScene("Splash");
new GameObject("AdmobAddsCalling").AddComponent<AdmobAddsCalling>();
new GameObject("Splash").AddComponent<Splash>();

var shown = "";
for (int frame = 0; frame < 60 * 60 && shown != "MainMenu"; frame++)
{
    Engine.Step();
    var scene = SceneManager.GetActiveScene().name;
    if (scene == shown) continue;
    shown = scene;
    Console.WriteLine($"{scene}: banner {(AdmobAddsCalling.bannerView.IsShowing ? "showing" : "not showing")}");
}
