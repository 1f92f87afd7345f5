/*
 * Enlarges x and y by 0.02 per physics step for ten steps, then sets both back to the starting x
 * scale and removes itself.
 */
using UnityEngine;

public class Grower : MonoBehaviour
{
	float old_size;
	int ttl = 10;
	
	void Start()
	{
		old_size = transform.localScale.x;
	}
	
	void FixedUpdate()
	{
		Vector3 size = transform.localScale;
		size.x += 0.02f;
		size.y += 0.02f;
		transform.localScale = size;
		ttl--;
		if (ttl == 0)
		{
			size.x = old_size;
			size.y = old_size;
			transform.localScale = size;
			Destroy(this);
		}
	}
}
