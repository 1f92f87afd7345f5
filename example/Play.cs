/*
 * Builds one scene object carrying Game, BG_Manager, Missile_Manager and Powerup_Manager, then
 * runs one engine frame per input line, its space-separated words held as keys, printing player
 * state and every object's position.
 */
#:project ../src/Game.csproj
using UnityEngine;

GameObject scene = new GameObject("scene");
foreach (Type script in new[] { typeof(Game), typeof(BG_Manager), typeof(Missile_Manager), typeof(Powerup_Manager) })
	scene.AddComponent(script);
for (int frame = 1; Console.ReadLine() is string line; frame++)
{
	Engine.Frame(line.Split(' '));
	Player player = Globals.player_component;
	Console.WriteLine($"{frame} hp {player.hp} scale {player.transform.localScale.x:0.00} shown {player.renderer.enabled} blood {player.blood.particleSystem.isPlaying} timeScale {Time.timeScale} "
		+ string.Join(" ", Engine.scene.Select(o => $"{o.name} {o.transform.position.x:0.00} {o.transform.position.y:0.00}")));
}
