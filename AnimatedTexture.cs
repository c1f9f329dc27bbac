/// <summary>
/// Steps the material's main texture through a sprite-sheet grid, one cell per frame, picking the
/// cell from elapsed time.
/// </summary>
[System.Serializable]
public class AnimatedTexture : UnityEngine.MonoBehaviour
{
	public int uvAnimationTileX = 24;
	public int uvAnimationTileY = 1;
	public float framesPerSecond = 10;

	public virtual void Update()
	{
		var index = (int)(UnityEngine.Time.time * framesPerSecond);
		index = index % (uvAnimationTileX * uvAnimationTileY);

		var size = new UnityEngine.Vector2(1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);

		var uIndex = index % uvAnimationTileX;
		var vIndex = index / uvAnimationTileX;

		// Rows run down from the top: on a 24×1 grid at 10 fps, 3 s gives index 6 and offset
		// (0.25, 0).
		var offset = new UnityEngine.Vector2(uIndex * size.x, 1.0f - size.y - vIndex * size.y);
		GetComponent<UnityEngine.Renderer>().material.SetTextureOffset("_MainTex", offset);
		GetComponent<UnityEngine.Renderer>().material.SetTextureScale("_MainTex", size);
	}
}
