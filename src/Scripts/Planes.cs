/*
 * Z depths for BuildSprite, from mobs at 0 to sky at 0.05.
 */
using UnityEngine;

static public class Planes
{
	public static float mobs;
	public static float sky = 0.05f,
	mountain = 0.04f,
	trees = 0.03f,
	ground = 0.02f,
	items = 0.01f;
}
