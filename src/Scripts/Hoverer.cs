/*
 * Bobs the object up and down around its starting y by up to 0.07 units.
 */
using UnityEngine;

public class Hoverer : MonoBehaviour
{
	float phase;
	float start_y;
	
	void Start()
	{
		start_y = transform.position.y;
	}
	
	void FixedUpdate()
	{
		phase += 0.2f;
		Vector3 position = transform.position;
		position.y = start_y + Mathf.Sin(phase) * 0.07f;
		transform.position = position;
	}
}
