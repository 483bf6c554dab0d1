using UnityEngine;

/// <summary>
/// Moves the Main Camera in toward the fighters for a power attack and back out again. camerPhase
/// 1 moves in, 2 moves back to where the camera started, and 0 leaves it still.
/// </summary>
public class CameraMovement : MonoBehaviour
{
	public int camerPhase;
	public Vector3 moveIn = new Vector3 (0f, 0f, 4f);
	public float speed = 8f;
	private Vector3 startPosition;

	void Start ()
	{
		startPosition = transform.position;
	}

	void Update ()
	{
		// Time.deltaTime is scaled, so the move slows with the power attack's slow motion.
		if (camerPhase == 1)
		{
			transform.position = Vector3.MoveTowards (transform.position, startPosition + moveIn, speed * Time.deltaTime);
		}
		else if (camerPhase == 2)
		{
			transform.position = Vector3.MoveTowards (transform.position, startPosition, speed * Time.deltaTime);
		}
	}

	public void PowerAttackMove ()
	{
		camerPhase = 1;
	}

	public void PowerAttackMoveOut ()
	{
		camerPhase = 2;
	}
}
