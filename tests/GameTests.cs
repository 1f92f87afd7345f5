/*
 * Rebuilds a scene with Game and chosen scripts, drives Engine.Frame with held keys, and checks
 * flight, background planes, missiles, power-ups and pausing through object names and positions.
 * Scene clears the scene list and time scale, then runs one frame so every Start has built its
 * objects before a test reads them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
	static Player player => Globals.player_component;
	static Vector3 player_at => Globals.player.transform.position;

	static void Scene(params System.Type[] scripts)
	{
		Engine.scene.Clear();
		Time.timeScale = 1;
		GameObject scene = new GameObject("scene");
		foreach (System.Type script in scripts.Prepend(typeof(Game)))
			scene.AddComponent(script);
		Engine.Frame();
	}

	static void Frames(int count, string key = "")
	{
		for (int i = 0; i < count; i++)
			Engine.Frame(key);
	}

	static Vector3 At(GameObject obj) => obj.transform.position;

	static GameObject[] Named(params string[] names) => Engine.scene.Where(o => names.Contains(o.name)).ToArray();

	[Fact]
	public void Start_builds_the_player()
	{
		Scene();
		// Start must add exactly the player, its jetpack and its blood, in that order, right after
		// the scene object.
		Assert.Equal(Engine.scene.Skip(1), new[] { Globals.player, player.jetpack, player.blood });
		Assert.False(player.blood.particleSystem.isPlaying);
		Assert.NotNull(Globals.block);
	}

	[Fact]
	public void Background_pairs_follow_the_player_at_their_own_speeds()
	{
		Scene(typeof(BG_Manager));
		Frames(100);
		string[] planes = { "sky", "mountain", "trees", "ground" };
		float[] before = planes.Select(p => At(Named(p)[0]).x).ToArray();
		float x = player_at.x;
		Engine.Frame();
		for (int i = 0; i < 4; i++)
		{
			GameObject[] pair = Named(planes[i]);
			Assert.Equal(14, At(pair[1]).x - At(pair[0]).x, 3);
			// Plane i moves by the player's advance times 1 − 0.2·2^i: 0.8 for sky, 0.6 mountain,
			// 0.2 trees, −0.6 ground; a 0.1 player step gives sky 0.08 and ground −0.06.
			Assert.Equal((player_at.x - x) * (1 - 0.2 * (1 << i)), At(pair[0]).x - before[i], 3);
		}
	}

	[Fact]
	public void Missiles_fly_at_the_player_and_hurt_it()
	{
		Scene(typeof(Missile_Manager));
		Globals.player.transform.position = new Vector3(1000, 0, 0);
		Frames(3);
		GameObject[] missiles = Named("missile").Where(m => At(m).x > 999).ToArray();
		GameObject missile = missiles[0], flames = Named("missile_flames").First(f => At(f).x > 999);
		Assert.Equal(3, missiles.Length);
		Assert.Equal(1007.88, At(missile).x, 3);
		Assert.Equal(At(missile).x + 0.5, At(flames).x, 3);
		// Stacking missiles 1 and 2 must leave both alive, while missile 0 placed on the player
		// must leave it at 8 hp and vanish with its flames.
		missiles[1].transform.position = At(missiles[2]);
		missile.transform.position = player_at;
		Engine.Frame();
		Assert.Equal(8, player.hp);
		Assert.True(player.blood.particleSystem.isPlaying);
		Assert.Equal(missiles.Skip(1), Named("missile").Intersect(missiles));
		Assert.DoesNotContain(flames, Engine.scene);
		Globals.player.transform.position = new Vector3(1100, 0, 0);
		Engine.Frame();
		Assert.DoesNotContain(Engine.scene, o => At(o).x is > 999 and < 1090);
	}

	// dodges Powerup_Manager's first power-up until the next comes, then meets it
	static void MeetFirst(string name)
	{
		do
		{
			Scene(typeof(Powerup_Manager));
			while (Named("heart", "skull").Length == 0)
				Engine.Frame();
		}
		while (Named("heart", "skull")[0].name != name);
		GameObject first = Named(name)[0];
		Vector3 at = At(first);
		// The first power-up appears 8 ahead of the player, to the nearest unit.
		Assert.Equal(8, at.x - player_at.x, 0);
		string key = at.y < 0 ? "space" : "";
		Engine.Frame(key);
		Assert.NotEqual(at.y, At(first).y);
		while (Named("heart", "skull").Length < 2)
			Engine.Frame(key);
		Assert.True(At(Named("heart", "skull")[1]).x >= at.x + 3);
		Globals.player.transform.position = At(first);
		Engine.Frame();
		Object.Destroy(Named("heart", "skull")[0]);
	}

	[Fact]
	public void Hearts_heal_and_grow_the_player()
	{
		MeetFirst("heart");
		// A heart lifts hp from 10 to 11 and enlarges the player, who is back at scale 1 within
		// ten frames.
		Assert.Equal(11, player.hp);
		Engine.Frame();
		Assert.True(player.transform.localScale.x > 1);
		Frames(10);
		Assert.Equal(1, player.transform.localScale.x);
	}

	[Fact]
	public void Skulls_hurt_and_flicker_the_player()
	{
		MeetFirst("skull");
		Assert.Equal(9, player.hp);
		Frames(3);
		Assert.False(player.renderer.enabled);
		Frames(27);
		Assert.True(player.renderer.enabled);
	}

	[Fact]
	public void Space_flies_the_player_onwards_within_the_band()
	{
		Scene();
		Frames(100, "space");
		// Clamping keeps y within −2..2 from the first frame, and 99 more frames at 0.05 cover
		// 4.95, so y must end at each band edge.
		Assert.Equal(2, player_at.y);
		Frames(100);
		Assert.Equal(-2, player_at.y);
		Assert.True(player_at.x > 20);
		Assert.Equal(player_at, At(player.jetpack));
		Assert.Equal(player_at, At(player.blood));
	}

	[Fact]
	public void P_pauses_and_resumes_at_the_old_speed()
	{
		Scene();
		Time.timeScale = 0.5f;
		// With p held for two frames, GetKeyDown is true only on the first, so the pause toggles
		// once.
		Frames(2, "p");
		Vector3 held = player_at;
		Frames(3);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(held, player_at);
		Engine.Frame("p");
		Engine.Frame();
		Assert.Equal(0.5f, Time.timeScale);
		Assert.NotEqual(held, player_at);
	}
}
