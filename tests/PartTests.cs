/*
 * Runs each component through Engine.Step on fresh stub objects and checks what it writes.
 * Time.time, GameObject.all and the fake device are static and shared, so the assembly attribute
 * turns off parallel tests, and objects from earlier tests stay alive and keep updating.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PartTests
{
	[Fact]
	public void AnimatedTextureShowsTheClocksFrameWithRowsFromTheTop()
	{
		var strip = new GameObject().AddComponent<Renderer>();
		var tiles = strip.gameObject.AddComponent<AnimatedTexture>();
		// Setting the clock before the step makes the component read 3.5 s; with the default 24 by
		// 1 sheet, frame 35 % 24 = 11 gives offset 11/24.
		Time.time = 3.4f;
		Engine.Step(0.1f);
		Assert.Equal(11 / 24f, strip.material.GetTextureOffset("_MainTex").x, 5);
		Assert.Equal(new Vector2(1 / 24f, 1), strip.material.GetTextureScale("_MainTex"));
		tiles.uvAnimationTileX = tiles.uvAnimationTileY = 2;
		Time.time = 3.4f;
		Engine.Step(0.1f);
		// Frame 35 % 4 = 3 is on the bottom row.
		Assert.Equal(new Vector2(0.5f, 0), strip.material.GetTextureOffset("_MainTex"));
	}

	[Fact]
	public void AnimationSpeedSetsEveryStateEachFrame()
	{
		var animation = new GameObject().AddComponent<Animation>();
		animation.AddClip(new AnimationClip(), "run");
		animation.AddClip(new AnimationClip(), "jump");
		animation.gameObject.AddComponent<AnimationSpeed>().animationSpeed = 0.5f;
		// A speed set straight on the state is overwritten by the step.
		animation["run"].speed = 3;
		Engine.Step(0.1f);
		Assert.Equal(0.5f, animation["run"].speed);
		Assert.Equal(0.5f, animation["jump"].speed);
	}

	[Fact]
	public void BallShadowFollowsTheBallFadesWithHeightAndHidesWithIt()
	{
		var ball = new GameObject().AddComponent<Renderer>();
		var shadow = new GameObject().AddComponent<Renderer>();
		shadow.transform.parent = ball.transform;
		shadow.gameObject.AddComponent<BallShadow>();
		ball.transform.position = new Vector3(3, 10, 4);
		Engine.Step(0.1f);
		// At height 10 the shadow sits just above the ground under the ball at scale about 0.31
		// and alpha 0.2; at height 0 these reach 0.6 and 0.75.
		Assert.Equal(new Vector3(3, 0.02f, 4), shadow.transform.position);
		Assert.Equal(0.3116f, shadow.transform.localScale.x, 3);
		Assert.Equal(0.2f, shadow.material.color.a);
		ball.transform.position = new Vector3(3, 0, 4);
		ball.enabled = false;
		Engine.Step(0.1f);
		Assert.Equal(new Vector3(0.6f, 0.6f, 0.6f), shadow.transform.localScale);
		Assert.Equal(0.75f, shadow.material.color.a);
		Assert.False(shadow.enabled);
	}

	[Fact]
	public void DestroyObjectRemovesItsGameObjectOnceSecondsHavePassed()
	{
		var smoke = new GameObject();
		smoke.AddComponent<DestroyObject>().Seconds = 2;
		Engine.Step(1);
		Engine.Step(1.5f);
		// Still alive after 2.5 s of steps and gone after 3.5 s, so removal waits out the 2
		// seconds.
		Assert.True(smoke);
		Engine.Step(1);
		Assert.False(smoke);
	}

	[Fact]
	public void PlayerShadowFollowsItsTargetAndShrinksAsItRises()
	{
		var player = new GameObject().transform;
		player.position = new Vector3(1, 2, 3);
		var shadow = new GameObject().AddComponent<PlayerShadow>();
		shadow.target = player;
		var idle = new GameObject().AddComponent<PlayerShadow>();
		idle.transform.position = new Vector3(5, 5, 5);
		Engine.Step(0.1f);
		Assert.Equal(new Vector3(1, 0.02f, 3), shadow.transform.position);
		Assert.Equal(0.7353f, shadow.transform.localScale.x, 3);
		// A shadow with no target stays where it is.
		Assert.Equal(new Vector3(5, 5, 5), idle.transform.position);
	}
}
