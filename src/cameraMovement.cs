/*
 * Keeps a camera positioned relative to a player on each physics step. Start records the starting
 * offset and angles. After that, f switches between following the player and moving freely, r
 * makes the camera turn with the player, and b restores the starting offset and angle.
 */
using System;
using UnityEngine;

[Serializable]
public class cameraMovement : MonoBehaviour
{
	public float speed = 0.03f;

	public GameObject player;

	public Vector3 pos;

	public bool isFollowing;

	public bool hasRotated;

	public Vector3 posWhenRotate;

	public Vector3 angle;

	public Vector3 Oangle;

	public virtual void Start()
	{
		pos = transform.position - player.transform.position;
		posWhenRotate = pos;
		hasRotated = false;
		isFollowing = true;
		Oangle = transform.eulerAngles;
		angle = transform.eulerAngles;
	}

	public virtual void FixedUpdate()
	{
		if (Input.GetKey("b"))
		{
			transform.position = player.transform.position + pos;
			posWhenRotate = pos;
			hasRotated = false;
			angle = Oangle;
		}
		if (Input.GetKeyDown("r"))
		{
			hasRotated = !hasRotated;
		}
		if (!isFollowing)
		{
			if (Input.GetKey("z"))
			{
				// In free mode, z/x and a/d move along the camera's own axes, but w/s move along
				// world z whatever the camera faces.
				transform.Translate(new Vector3(0f, 0f, 1f) * speed * Time.deltaTime);
			}
			if (Input.GetKey("x"))
			{
				transform.Translate(new Vector3(0f, 0f, -1f) * speed * Time.deltaTime);
			}
			if (Input.GetKey("w"))
			{
				transform.position = transform.position + new Vector3(0f, 0f, 1f) * speed * Time.deltaTime;
			}
			if (Input.GetKey("s"))
			{
				transform.position = transform.position + new Vector3(0f, 0f, -1f) * speed * Time.deltaTime;
			}
			if (Input.GetKey("a"))
			{
				transform.Translate(new Vector3(-1f, 0f, 0f) * speed * Time.deltaTime);
			}
			if (Input.GetKey("d"))
			{
				transform.Translate(new Vector3(1f, 0f, 0f) * speed * Time.deltaTime);
			}
		}
		if (Input.GetKeyDown("f"))
		{
			isFollowing = !isFollowing;
		}
		if (isFollowing)
		{
			if (Input.GetKey("z"))
			{
				// Zoom scales the offset along itself. With offset (0,5,-10), speed 0.03 and a
				// 0.02 step, each step adds 0.00006 times the offset; x pulls closer.
				posWhenRotate += (transform.position - player.transform.position) / 10f * speed * Time.deltaTime;
			}
			if (Input.GetKey("x"))
			{
				posWhenRotate -= (transform.position - player.transform.position) / 10f * speed * Time.deltaTime;
			}
			if (!hasRotated)
			{
				transform.position = player.transform.position + posWhenRotate;
				transform.eulerAngles = angle;
			}
			else
			{
				transform.position = player.transform.position + posWhenRotate;
				// The player's angles are added to the camera angle, but the offset itself is not
				// rotated.
				transform.eulerAngles = angle + player.transform.eulerAngles;
			}
		}
	}
}
