using UnityEngine;

/// <summary>
/// Shakes the Main Camera for a moment when a strike lands: Shake1 for a blocked hit, Shake2 for a
/// landed hit and Shake3 for a power hit, each stronger than the one before. The offset dies away
/// and the camera ends where it was.
/// </summary>
public class CameraShake : MonoBehaviour
{
	public float shakeTime = 0.3f;
	private float shakeAmount;
	private float timeLeft;
	private Vector3 offset;

	public void Shake1 ()
	{
		Shake (0.05f);
	}

	public void Shake2 ()
	{
		Shake (0.1f);
	}

	public void Shake3 ()
	{
		Shake (0.3f);
	}

	void Shake (float amount)
	{
		shakeAmount = amount;
		timeLeft = shakeTime;
	}

	void Update ()
	{
		// While paused no time passes, so the camera rests where it is until the game resumes.
		if (Time.deltaTime == 0f)
		{
			return;
		}
		// Last frame's offset is taken back first, so other moves of the camera are kept.
		transform.position = transform.position - offset;
		offset = new Vector3 ();

		if (timeLeft > 0f)
		{
			offset = new Vector3 (Random.Range (-1f, 1f), Random.Range (-1f, 1f), 0f) * (shakeAmount * timeLeft / shakeTime);
			transform.position = transform.position + offset;
			timeLeft -= Time.deltaTime;
		}
	}
}
