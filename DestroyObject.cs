/// <summary>
/// Each frame starts a coroutine that waits Seconds and then destroys this game object.
/// </summary>
[System.Serializable]
public class DestroyObject : UnityEngine.MonoBehaviour
{
	public float Seconds = 1;

	public virtual void Update()
	{
		StartCoroutine(Destroy());
	}

	public virtual System.Collections.IEnumerator Destroy()
	{
		yield return new UnityEngine.WaitForSeconds(Seconds);
		UnityEngine.Object.Destroy(gameObject);
	}
}
