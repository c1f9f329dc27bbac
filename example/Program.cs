/*
 * Builds a small scene on the stub engine (a ball with a child shadow, a player followed by a
 * PlayerShadow, a tiled texture, a run animation driven by AnimationSpeed, and a DestroyObject),
 * steps it twelve times by 0.125 s and prints what each component wrote, then fakes an Android
 * device and prints the accounts Account.GetAccountData reads from it.
 */
using System;
using AndroidUtils;
using UnityEngine;

var ball = new GameObject().AddComponent<Renderer>();
var shadow = new GameObject().AddComponent<Renderer>();
shadow.transform.parent = ball.transform;
shadow.gameObject.AddComponent<BallShadow>();
var player = new GameObject().transform;
var playerShadow = new GameObject().AddComponent<PlayerShadow>();
playerShadow.target = player;
var sheet = new GameObject().AddComponent<Renderer>();
sheet.gameObject.AddComponent<AnimatedTexture>();
var animation = new GameObject().AddComponent<Animation>();
// The run clip must exist because the loop reads animation["run"], and a missing name gives null.
animation.AddClip(new AnimationClip(), "run");
animation.gameObject.AddComponent<AnimationSpeed>().animationSpeed = 1.5f;
var smoke = new GameObject();
smoke.AddComponent<DestroyObject>();

for (int frame = 0; frame < 12; frame++)
{
	// Ball height |6 - frame| falls to 0 at frame 6 and climbs back to 5 by frame 11.
	ball.transform.position = new Vector3(frame, Math.Abs(6 - frame), 2);
	// Player height is 0 on frame 0 and peaks at 3.0 on frames 5 and 6.
	player.position = new Vector3(1, frame * (11 - frame) * 0.1f, frame);
	ball.enabled = frame < 10;
	Engine.Step(0.125f);
	Console.WriteLine($"{Time.time}s ball shadow {shadow.transform.position} scale {shadow.transform.localScale.x:F2} alpha {shadow.material.color.a:F2} shown {shadow.enabled}; player shadow {playerShadow.transform.position} scale {playerShadow.transform.localScale.x:F2}; texture {sheet.material.GetTextureOffset("_MainTex").x:F2}; speed {animation["run"].speed}; smoke {(bool)smoke}");
}

Application.platform = RuntimePlatform.Android;
AndroidJavaClass.device["com.unity3d.player.UnityPlayer.currentActivity"] = new AndroidJavaObject("android.app.Activity");
// Each ';'-separated entry is an email and an account type joined by a comma.
AndroidJavaClass.device["com.g4m3.account.AccountInfo.getAccounts"] = "ann@example.com,com.google;bob@example.com,com.google";
foreach (var account in Account.GetAccountData())
{
	Console.WriteLine(account);
}
