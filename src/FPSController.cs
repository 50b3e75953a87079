using UnityEngine;

/// <summary>
/// The player's motor. Movement calls Aim, Move and Jump every frame with Control Freak's input.
/// </summary>
public class FPSController : MonoBehaviour {

	public Transform CameraPivot;
	public float LookSpeed = 90;
	public float WalkSpeed = 5;
	public float JumpSpeed = 5;
	public float Gravity = 9.81f;
	public bool isGrounded = true;
	private float verticalSpeed;
	private float groundHeight;

	/// <summary>
	/// Turns the player about the up axis by x and tilts its camera up and down by y.
	/// </summary>
	public void Aim(Vector2 look)
	{
		transform.Rotate(Vector3.up * (look.x * LookSpeed * Time.deltaTime));
		CameraPivot.Rotate(new Vector3(-look.y * LookSpeed * Time.deltaTime, 0, 0));
	}

	/// <summary>
	/// Walks along the player's own facing: x sideways, z forward.
	/// </summary>
	public void Move(Vector3 move)
	{
		transform.position += transform.rotation * new Vector3(move.x, 0, move.z) * (WalkSpeed * Time.deltaTime);
	}

	/// <summary>
	/// Starts a jump while on the ground; the player rises and falls back under gravity.
	/// </summary>
	public void Jump(bool jump)
	{
		if(jump && isGrounded)
		{
			isGrounded = false;
			groundHeight = transform.position.y;
			verticalSpeed = JumpSpeed;
		}
		if(!isGrounded)
		{
			verticalSpeed -= Gravity * Time.deltaTime;
			Vector3 position = transform.position;
			position.y += verticalSpeed * Time.deltaTime;
			if(position.y <= groundHeight)
			{
				position.y = groundHeight;
				isGrounded = true;
				verticalSpeed = 0;
			}
			transform.position = position;
		}
	}
}
