using UnityEngine;

public class Hoverer : MonoBehaviour
{
	float state;
	float start_y;
	
	void Start()
	{
		start_y = transform.position.y;
	}
	
	void FixedUpdate()
	{
		state += 0.2f;
		Vector3 position = transform.position;
		position.y = start_y + Mathf.Sin(state) * 0.07f;
		transform.position = position;
	}
}
