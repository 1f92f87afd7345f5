/*
 * Spawns missiles 8 units ahead of the player, more often the farther the player has gone. Each
 * missile moves left with its flames trailing and is removed once far behind or on hitting the
 * player.
 */
using UnityEngine;

public class Missile_Manager : MonoBehaviour
{
	void FixedUpdate()
	{
		// At x 0 a step spawns with chance 1 in 1000, at x 900 1 in 100; from x 1000 on, Range(0,
		// 0) yields 0 every step.
		int randomness = Mathf.Max(1000 - (int) Globals.player.transform.position.x, 0);
		if (Random.Range(0, randomness) == 0)
		{
			GameObject missile = Util.BuildSprite("missile", Globals.player.transform.position.x + 8, Random.Range(-2.0f, 2.0f), Planes.items);
			Missile missile_component = missile.AddComponent(typeof(Missile)) as Missile;
			missile_component.particles = Util.BuildSprite("missile_flames", Globals.player.transform.position.x + 8, Random.Range(-2.0f, 2.0f), Planes.items);
		}
	}
}

public class Missile : MonoBehaviour
{
	public GameObject particles;
	
	void FixedUpdate()
	{
		// move missile proper, and its flames slightly behind it
		Vector3 position = transform.position;
		position.x -= 0.06f;
		transform.position = position;
		position.x += 0.5f;
		position.y += 0.01f;
		particles.transform.position = position;
		if (position.x < Globals.player.transform.position.x - 8)
		{
			Object.DestroyObject(particles);
			Object.DestroyObject(gameObject);
		}
	}
	
	void OnTriggerEnter2D(Collider2D otherCollider)
    {
		if (otherCollider.gameObject == Globals.player)
	    {	
			Globals.player_component.AddHP(-2);
			Object.DestroyObject(particles);
			Object.DestroyObject(gameObject);
	    }
    }
}
