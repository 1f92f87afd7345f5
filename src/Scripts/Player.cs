/*
 * Each fixed step moves the player 0.1 right and 0.05 up while space is held, otherwise 0.05 down,
 * clamped to y −2..2, carrying jetpack and blood along; any negative hp change starts the blood.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
	public GameObject jetpack, blood;
	public int hp = 10;
	
	public void AddHP(int amount)
	{
		hp += amount;
		if (amount < 0)
			blood.particleSystem.Play();
	}
	
	void FixedUpdate()
	{
		Vector3 position = transform.position;
		position.x += 0.1f;
		if (Input.GetKey("space"))
			position.y += 0.05f;
		else
			position.y -= 0.05f;
		position.y = Mathf.Clamp(position.y, -2, 2);
		transform.position = position;
		jetpack.transform.position = position;
		blood.transform.position = position;
	}
	
	void Update()
	{
		if (Input.GetKeyDown("p"))
			Util.Pause();
	}
}
