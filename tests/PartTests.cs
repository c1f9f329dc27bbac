using UnityEngine;
using Xunit;

public class PartTests
{
	static void Near(Vector3 v, float x, float y, float z)
	{
		Assert.Equal(x, v.x, 3);
		Assert.Equal(y, v.y, 3);
		Assert.Equal(z, v.z, 3);
	}

	[Fact]
	public void AnimatedTextureShowsTheClocksFrameWithRowsFromTheTop()
	{
		var strip = new GameObject().AddComponent<Renderer>();
		strip.gameObject.AddComponent<AnimatedTexture>();
		var sheet = new GameObject().AddComponent<Renderer>();
		var tiles = sheet.gameObject.AddComponent<AnimatedTexture>();
		tiles.uvAnimationTileX = 2;
		tiles.uvAnimationTileY = 2;
		Time.time = 3.4f;
		Engine.Step(0.1f);
		Assert.Equal(11 / 24f, strip.material.GetTextureOffset("_MainTex").x, 5);
		Assert.Equal(0, strip.material.GetTextureOffset("_MainTex").y, 5);
		Assert.Equal(1 / 24f, strip.material.GetTextureScale("_MainTex").x, 5);
		Assert.Equal(1, strip.material.GetTextureScale("_MainTex").y, 5);
		// Frame 35 % 4 = 3 is the second tile of the second row, at the bottom.
		Assert.Equal(0.5f, sheet.material.GetTextureOffset("_MainTex").x, 5);
		Assert.Equal(0, sheet.material.GetTextureOffset("_MainTex").y, 5);
	}

	[Fact]
	public void AnimationSpeedSetsEveryStateEachFrame()
	{
		var animation = new GameObject().AddComponent<Animation>();
		animation.AddClip(new AnimationClip(), "run");
		animation.AddClip(new AnimationClip(), "jump");
		animation.gameObject.AddComponent<AnimationSpeed>().animationSpeed = 0.5f;
		Engine.Step(0.1f);
		animation["run"].speed = 3;
		Engine.Step(0.1f);
		Assert.Equal(0.5f, animation["run"].speed);
		Assert.Equal(0.5f, animation["jump"].speed);
	}

	[Fact]
	public void BallShadowFollowsTheBallFadesWithHeightAndHidesWithIt()
	{
		var ball = new GameObject();
		var ballRenderer = ball.AddComponent<Renderer>();
		var shadow = new GameObject();
		shadow.transform.parent = ball.transform;
		var shadowRenderer = shadow.AddComponent<Renderer>();
		shadow.AddComponent<BallShadow>();
		ball.transform.position = new Vector3(3, 10, 4);
		Engine.Step(0.1f);
		Near(shadow.transform.position, 3, 0.02f, 4);
		Near(shadow.transform.localScale, 0.3116f, 0.3116f, 0.3116f);
		Near(shadow.transform.eulerAngles, 90, 0, 0);
		Assert.Equal(0.2f, shadowRenderer.material.color.a);
		Assert.True(shadowRenderer.enabled);
		ball.transform.position = new Vector3(3, 0, 4);
		ballRenderer.enabled = false;
		Engine.Step(0.1f);
		Near(shadow.transform.localScale, 0.6f, 0.6f, 0.6f);
		Assert.Equal(0.75f, shadowRenderer.material.color.a);
		Assert.False(shadowRenderer.enabled);
	}

	[Fact]
	public void DestroyObjectRemovesItsGameObjectOnceSecondsHavePassed()
	{
		var smoke = new GameObject();
		smoke.AddComponent<DestroyObject>().Seconds = 2;
		Engine.Step(1);
		Engine.Step(1.5f);
		Assert.True(smoke);
		Engine.Step(1);
		Assert.False(smoke);
	}

	[Fact]
	public void PlayerShadowFollowsItsTargetAndShrinksAsItRises()
	{
		var player = new GameObject();
		player.transform.position = new Vector3(1, 2, 3);
		var shadow = new GameObject().AddComponent<PlayerShadow>();
		shadow.target = player.transform;
		var idle = new GameObject().AddComponent<PlayerShadow>();
		idle.transform.position = new Vector3(5, 5, 5);
		Engine.Step(0.1f);
		Near(shadow.transform.position, 1, 0.02f, 3);
		Near(shadow.transform.localScale, 0.7353f, 0.7353f, 0.7353f);
		Near(idle.transform.position, 5, 5, 5);
		player.transform.position = new Vector3(1, 0, 3);
		Engine.Step(0.1f);
		Near(shadow.transform.localScale, 1, 1, 1);
	}
}
