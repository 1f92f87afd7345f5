/*
 * Pickup triggers that react only to the player: the powerup adds one HP and a Grower swell, the
 * debuff removes one HP and adds a Flickerer, and either then destroys itself.
 */
using UnityEngine;

public class Powerup_Component : MonoBehaviour
{
	void OnTriggerEnter2D(Collider2D otherCollider)
    {
		if (otherCollider.gameObject == Globals.player)
	    {	
			Globals.player_component.AddHP(1);
			Globals.player.AddComponent(typeof(Grower));
			Object.DestroyObject(gameObject);
	    }
    }
}

public class Debuff_Component : MonoBehaviour
{
	void OnTriggerEnter2D(Collider2D otherCollider)
    {
		if (otherCollider.gameObject == Globals.player)
	    {	
			Globals.player_component.AddHP(-1);
			Globals.player.AddComponent(typeof(Flickerer));
			Object.DestroyObject(gameObject);
	    }
    }
}
