/*
 * Stand-in for PlatformerCharacter2D from Unity's 2D sample assets, in its smallest working form:
 * it sets its rigidbody's velocity, jumps only when grounded, faces the way it moves through
 * Flip(), and is grounded while it touches a collider tagged "Ground".
 */
using UnityEngine;

public class PlatformerCharacter2D : MonoBehaviour
{
	public float maxSpeed = 10f;
	public float jumpSpeed = 10f;
	public bool grounded;
	bool facingRight = true;

	public void Move(float move, bool jump)
	{
		rigidbody2D.velocity = new Vector2(move * maxSpeed, grounded && jump ? jumpSpeed : rigidbody2D.velocity.y);
		if ((move > 0 && !facingRight) || (move < 0 && facingRight))
			Flip();
	}

	public void Flip()
	{
		facingRight = !facingRight;
		Vector3 scale = transform.localScale;
		scale.x *= -1;
		transform.localScale = scale;
	}

	void OnCollisionEnter2D(Collision2D coll)
	{
		if (coll.gameObject.tag == "Ground")
			grounded = true;
	}

	void OnCollisionStay2D(Collision2D coll)
	{
		OnCollisionEnter2D(coll);
	}

	void OnCollisionExit2D(Collision2D coll)
	{
		if (coll.gameObject.tag == "Ground")
			grounded = false;
	}
}
