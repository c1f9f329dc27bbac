/// <summary>
/// Every late frame, places this shadow under the target at height 0.02, following only x and z,
/// and sizes it by the target's height.
/// </summary>
[System.Serializable]
public class PlayerShadow : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform target;
	float scale = 1.0f;

	public virtual void LateUpdate()
	{
		if (!target) { return; }

		// Shrinks from 1.6 at y = 0 toward 0.6 as the target rises, capped at 1.
		scale = 0.6f + (1 / UnityEngine.Mathf.Exp(target.position.y));

		// Scale always exceeds 0.6, so only the upper bound of 1 ever applies.
		transform.localScale = new UnityEngine.Vector3(UnityEngine.Mathf.Clamp(scale, 0.2f, 1f), UnityEngine.Mathf.Clamp(scale, 0.2f, 1f), UnityEngine.Mathf.Clamp(scale, 0.2f, 1f));

		UnityEngine.Vector3 position = transform.position;
		position.x = target.position.x;
		position.z = target.position.z;
		position.y = 0.02f;
		transform.position = position;
	}
}
