/// <summary>
/// Every frame, sets the speed of each state in the attached Animation to animationSpeed.
/// </summary>
[System.Serializable]
public class AnimationSpeed : UnityEngine.MonoBehaviour
{
	public float animationSpeed;

	public virtual void Update()
	{
		foreach (UnityEngine.AnimationState state in GetComponent<UnityEngine.Animation>())
		{
			state.speed = animationSpeed;
		}
	}
}
