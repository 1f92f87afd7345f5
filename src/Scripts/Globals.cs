/*
 * Holds shared references set at startup, a helper that spawns Resources prefabs at a position,
 * and a pause toggle.
 */
using UnityEngine;

static public class Globals
{
    public static GameObject player;
    public static Texture2D block;
	public static Player player_component;
}

static public class Util
{
    public static GameObject BuildSprite(string sprite_name, float x, float y, float z)
    {
        Object prefab = Resources.Load("Prefabs/" + sprite_name);
        GameObject sprite = Object.Instantiate(prefab) as GameObject;
        sprite.transform.position = new Vector3(x, y, z);
        return sprite;
    }
	
	static bool paused = false;
	static float old_speed;
	
	public static void Pause()
	{
		paused = !paused;
		if (paused)
		{
			// Saved so that the second call restores the scale in use before pausing.
			old_speed = Time.timeScale;
			Time.timeScale = 0;
		}
		else
			Time.timeScale = old_speed;
	}
}
