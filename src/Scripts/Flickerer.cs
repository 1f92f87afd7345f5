/*
 * Blinks the renderer every third physics step, then removes itself after thirty steps.
 */
using UnityEngine;

public class Flickerer : MonoBehaviour
{
	int state = 0;
	int ttl = 30;
	
	void FixedUpdate()
	{
		state++;
		if (state % 3 == 0)
			this.renderer.enabled = !this.renderer.enabled;
		ttl--;
		if (ttl == 0)
			Destroy(this);
	}
}
