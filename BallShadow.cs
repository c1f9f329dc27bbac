/// <summary>
/// Keeps a flat shadow at ground level under its parent, shrinking and fading as the parent rises,
/// and visible only while the parent's renderer is; Start caches the parent, and LateUpdate does
/// nothing until target is set.
/// </summary>
[System.Serializable]
public class BallShadow : UnityEngine.MonoBehaviour
{
	UnityEngine.Transform target;
	float scale = 0.2f;
	float alpha = 1.0f;
	UnityEngine.Renderer parent;
	bool enable;

	public virtual void LateUpdate()
	{
		if (!target) { return; }

		// At height 0, scale is 0.7 and alpha is 1; the clamps below cut these to 0.6 and 0.75.
		scale = (0.2f + (0.5f / UnityEngine.Mathf.Exp(target.position.y * 0.15f)));
		alpha = 1 / UnityEngine.Mathf.Exp(target.position.y);

		UnityEngine.Vector3 position = transform.position;
		position.x = target.position.x;
		position.z = target.position.z;
		position.y = 0.02f;
		transform.position = position;

		transform.localScale = new UnityEngine.Vector3(UnityEngine.Mathf.Clamp(scale, 0.2f, 0.6f), UnityEngine.Mathf.Clamp(scale, 0.2f, 0.6f), UnityEngine.Mathf.Clamp(scale, 0.2f, 0.6f));
		transform.eulerAngles = new UnityEngine.Vector3(90, 0, 0);
		GetComponent<UnityEngine.Renderer>().material.color = new UnityEngine.Color(0, 0, 0, UnityEngine.Mathf.Clamp(alpha, 0.2f, 0.75f));

		// Copies the parent renderer's visibility onto the shadow.
		if (!parent.GetComponent<UnityEngine.Renderer>().enabled) { enable = false; }
		if (parent.GetComponent<UnityEngine.Renderer>().enabled) { enable = true; }
		GetComponent<UnityEngine.Renderer>().enabled = enable;
	}

	public virtual void Start()
	{
		target = transform.parent.GetComponent<UnityEngine.Transform>();
		parent = transform.parent.GetComponent<UnityEngine.Renderer>();
	}
}
