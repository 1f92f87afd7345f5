/*
 * Sets an 896 by 384 window, creates the player sprite, and records it and its Player component in
 * Globals. It also attaches jetpack and blood sprites and loads the block texture.
 */
using UnityEngine;

public class Game : MonoBehaviour
{
    void Start()
    {
	    Screen.SetResolution(896, 384, false);

        Globals.player = Util.BuildSprite("player", 0, 0, Planes.mobs);
        Globals.player_component = Globals.player.GetComponent(typeof(Player)) as Player;
        Globals.player_component.jetpack = Util.BuildSprite("jetpack", 0, 0, Planes.items);
        Globals.player_component.blood = Util.BuildSprite("blood", 0, 0, Planes.items);
        Globals.player_component.blood.particleSystem.Pause();
		
        Globals.block = Resources.Load("Images/block", typeof(Texture2D)) as Texture2D;
    }
}
