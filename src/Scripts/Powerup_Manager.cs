/*
 * Drops a heart or skull 8 units ahead, at most once per 3 units of new ground the player covers,
 * with a 1 in 50 chance per eligible step.
 */
using UnityEngine;

public class Powerup_Manager : MonoBehaviour
{
	float furthest_x = 0;
	float gap = 0;

	void FixedUpdate()
	{
		float x = Globals.player.transform.position.x;
		if (gap == 0 && x > furthest_x && Random.Range(0, 50) == 0)
		{
			float y = Random.Range(-2.0f, 2.0f);
			if (Random.Range(0, 2) == 0)
			{
				GameObject obj = Util.BuildSprite("heart", x + 8, y, Planes.mobs);
				obj.AddComponent(typeof(Powerup_Component));
				obj.AddComponent(typeof(Hoverer));
			}
			else
			{
				GameObject obj = Util.BuildSprite("skull", x + 8, y, Planes.mobs);
				obj.AddComponent(typeof(Debuff_Component));
				obj.AddComponent(typeof(Hoverer));
			}
			gap = 3;
		}
		
		if (x > furthest_x)
		{
			// Only forward progress past furthest_x pays off gap; moving back does not.
			gap -= x - furthest_x;
			if (gap < 0)
				gap = 0;
			furthest_x = x;
		}
	}
}
