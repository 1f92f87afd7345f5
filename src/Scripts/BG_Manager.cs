/*
 * Scrolls four background layers, each as two copies 14 units apart, and repositions them from the
 * player's x every frame at a per-layer rate.
 */
using UnityEngine;

public class BG_Manager : MonoBehaviour
{
	GameObject[] objects = new GameObject[8];
	/// <summary>
	/// Only even indexes are read, one speed per layer pair.
	/// </summary>
	float[] scroll_speed = { 1, 1, 0.5f, 0.5f, 0.25f, 0.25f, 0.125f, 0.125f };
	
	void Start()
	{
		objects[0] = Util.BuildSprite("sky", 0, 0, Planes.sky);
		objects[1] = Util.BuildSprite("sky", 14, 0, Planes.sky);
		objects[2] = Util.BuildSprite("mountain", 0, 0, Planes.mountain);
		objects[3] = Util.BuildSprite("mountain", 14, 0, Planes.mountain);
		objects[4] = Util.BuildSprite("trees", 0, 0, Planes.trees);
		objects[5] = Util.BuildSprite("trees", 14, 0, Planes.trees);
		objects[6] = Util.BuildSprite("ground", 0, -2.89f, Planes.ground);
		objects[7] = Util.BuildSprite("ground", 14, -2.89f, Planes.ground);
	}
	
	void Update()
	{
		Vector3 player = Globals.player.transform.position;
		
		for (int i = 0; i < scroll_speed.Length; i += 2)
		{
			Vector3 position = objects[i].transform.position;
			// With speed 1 and player x 20: 20/5 % 14 is 4, so this copy sits at 16.
			position.x = player.x - (player.x / (scroll_speed[i] * 5) % 14);
			objects[i].transform.position = position;
			position.x += 14;
			objects[i + 1].transform.position = position;
		}
	}
}
