// The host's part: builds each scene in code when the engine loads it and plays standard input,
// one frame of 0.1 s a line.
using System;
using UnityEngine;

static class Program
{
	/// <summary>
	/// The GUI text last printed; Step compares against it, so a frame whose boxes and buttons read
	/// the same prints nothing.
	/// </summary>
	static string shown = "";

	static void Main ()
	{
		// The menu is built before any frame runs, while Application.loadedLevel is still its
		// default 0.
		Build("0");
		string line;
		while (!Application.quitRequested && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 2 && words[0] == "wait")
			{
				// "wait s" runs s / 0.1 frames, rounded, with no keys held: "wait 0.5" gives 5
				// frames. It skips the shared Step below and stops early once Quit is asked for.
				for (int i = (int)Math.Round(float.Parse(words[1]) / 0.1f); i > 0 && !Application.quitRequested; i--)
					Step();
				continue;
			}
			// The button text is everything after "click " on the trimmed line, so a label with
			// spaces stays whole; it holds only for the next frame, as Frame resets GUI.click
			// after OnGUI.
			if (words.Length > 0 && words[0] == "click")
				GUI.click = line.Trim().Substring(6);
			else if (words.Length == 3 && words[0] == "touch")
				Touch(GameObject.Find(words[1]), GameObject.Find(words[2]));
			else
				foreach (string word in words)
					if (Enum.TryParse(word, out KeyCode key))
						Input.keys.Add(key);
					else
						Console.WriteLine("no key " + word);
			// Any other line, a blank one included, is exactly one frame; keys named on it are
			// held for that frame only.
			Step();
			Input.keys.Clear();
		}
		if (Application.quitRequested)
			Console.WriteLine("quit");
	}

	static void Step ()
	{
		// Frame must run first, since GUI.drawn is cleared and refilled during its OnGUI pass.
		bool loaded = Engine.Frame(0.1f);
		// Newlines inside a box become " / ", so each change prints as one line.
		string drawn = string.Join(" | ", GUI.drawn).Replace("\n", " / ");
		if (drawn != shown)
			Console.WriteLine("GUI: " + drawn);
		shown = drawn;
		// Frame has already removed every object on a load, so the new scene is built into an
		// empty world and its behaviours Start on the following frame.
		if (loaded)
			Build(Application.loadedLevelName);
	}

	// Both get the contact, unless one is missing or its Collider2D is off.
	static void Touch (GameObject a, GameObject b)
	{
		// A missing Collider2D does not block the contact; only one that exists and is turned off
		// does.
		if (a == null || b == null || a.GetComponent<Collider2D>()?.enabled == false || b.GetComponent<Collider2D>()?.enabled == false)
		{
			Console.WriteLine("no contact");
			return;
		}
		// Enter then Stay, each side told about the other, all before the frame that follows.
		foreach (string message in new[] { "OnCollisionEnter2D", "OnCollisionStay2D" })
		{
			a.SendMessage(message, new Collision2D(b));
			b.SendMessage(message, new Collision2D(a));
		}
	}

	static void Build (string scene)
	{
		Console.WriteLine("== scene " + scene + " ==");
		// Any name not listed here, such as a level loaded by index, whose name is its number,
		// gets the arena.
		if (scene == "0")
			new GameObject("menu").AddComponent<Mainmenu>();
		else if (scene == "instructions")
			new GameObject("instructions").AddComponent<Instructions>();
		else if (scene == "credit")
			new GameObject("credit").AddComponent<credits>();
		else if (scene == "GameOver")
			new GameObject("gameover").AddComponent<GameOver>();
		else
			Arena();
	}

	// Every level from 1 up.
	static void Arena ()
	{
		Input.mousePosition = new Vector3(Screen.width / 2, Screen.height, 0);
		GameObject player = new GameObject("player") { tag = "GameController" };
		player.AddComponent<charactermove>();
		shooting gun = player.AddComponent<shooting>();
		// Each shot's tag names its element, which the weakness components compare, as the tests
		// show.
		gun.shotfire = Shot("fire", "fire");
		gun.shotwater = Shot("water", "water");
		gun.shotexplode = Shot("bomb", "bomb");
		// The HUD counts this down and loads GameOver when it runs out, as the Hud tests show.
		player.AddComponent<ammogui>().myTimer = 60;
		levelstart start = player.AddComponent<levelstart>();
		start.fireammo = 10;
		start.waterammo = 10;
		start.bombammo = 5;
		player.AddComponent<pausemenu>();

		// The enemy's shot carries enemybullet alone, which lets it pass through enemies.
		GameObject enemyShot = Prefab("enemyshot", "Untagged");
		enemyShot.AddComponent<Rigidbody2D>();
		enemyShot.AddComponent<enemybullet>();
		GameObject drop = Prefab("drop", "water");
		drop.AddComponent<ammopickup>();
		GameObject enemy1 = Enemy("enemy1", enemyShot);
		fireweakness fire = enemy1.AddComponent<fireweakness>();
		// The enemy is its own hitbox, so both Destroy calls land on the same object.
		fire.self = fire.hitbox = enemy1;
		fire.health = 2;
		GameObject enemy2 = Enemy("enemy2", enemyShot);
		bombweakness bomb = enemy2.AddComponent<bombweakness>();
		bomb.self = bomb.hitbox = enemy2;
		bomb.health = 2;
		GameObject enemy3 = Enemy("enemy3", enemyShot);
		generalweakness general = enemy3.AddComponent<generalweakness>();
		general.self = enemy3;
		general.drop = drop;
		general.health = 3;
		// Each element takes 1, so any three hits clear the 3 health.
		general.firedamage = general.waterdamage = general.bombdamage = 1;

		// A level loaded by name has index -1, and -1 % 2 is -1 in C#, so it gets the spawner.
		if (Application.loadedLevel % 2 == 0)
		{
			// Even levels are cleared by hand: one of each enemy stands in the arena.
			UnityEngine.Object.Instantiate(enemy1, new Vector3(2, 2, 0), Quaternion.identity);
			UnityEngine.Object.Instantiate(enemy2, new Vector3(-2, 2, 0), Quaternion.identity);
			UnityEngine.Object.Instantiate(enemy3, new Vector3(0, -3, 0), Quaternion.identity);
			new GameObject("detect").AddComponent<enemydetect>();
		}
		else
		{
			enemyspawn spawner = new GameObject("spawner").AddComponent<enemyspawn>();
			spawner.transform.position = new Vector3(2, 2, 0);
			spawner.enemy1 = enemy1;
			spawner.enemy2 = enemy2;
			spawner.enemy3 = enemy3;
			spawner.spawnRate = 1;
			spawner.spawnnumber = 2;
		}

		new GameObject("pickup") { tag = "bomb" }.AddComponent<ammopickup>();
		GameObject respawn = new GameObject("respawn") { tag = "fire" };
		respawn.AddComponent<Renderer>();
		respawn.AddComponent<Collider2D>();
		respawn.AddComponent<ammopickuprespawn>();
		new GameObject("lava").AddComponent<lavakill>();
		new GameObject("wall").AddComponent<wall>();
		// Not tagged "enemy", so it does not hold up the end of a level.
		destroyblock1 block = new GameObject("block").AddComponent<destroyblock1>();
		block.self = block.hitbox = block.gameObject;
		block.health = 2;

		GameObject hazard = Prefab("hazard", "Untagged");
		hazard.AddComponent<lavakill>();
		gameController hazards = new GameObject("hazards").AddComponent<gameController>();
		hazards.hazard1 = hazards.hazard2 = hazards.hazard3 = hazard;
		hazards.hazard1Count = hazards.hazard2Count = hazards.hazard3Count = 1;
		hazards.spawnValues = new Vector3(4, 4, 0);
		hazards.startWait = 5;
		hazards.spawnWait = 2;
		hazards.waveWait = 5;
	}

	// An object the host keeps inactive, to be copied.
	static GameObject Prefab (string name, string tag)
	{
		GameObject prefab = new GameObject(name) { tag = tag };
		// Inactive, it gets no Start or Update and Find skips it; components added after this get
		// no Awake until a copy is made.
		prefab.SetActive(false);
		return prefab;
	}

	static GameObject Shot (string name, string tag)
	{
		GameObject shot = Prefab(name, tag);
		shot.AddComponent<Rigidbody2D>();
		shot.AddComponent<bullet>();
		return shot;
	}

	static GameObject Enemy (string name, GameObject shot)
	{
		// Tagged "enemy", which the enemy shots pass through.
		GameObject enemy = Prefab(name, "enemy");
		enemy.AddComponent<Renderer>();
		enemy.AddComponent<Animation>();
		// The enemy reacts to the player from 4 units and fires from 3.
		enemy.AddComponent<enemymove>().detectionRange = 4;
		enemy.AddComponent<enemymove2>().detectionRange = 4;
		enemyweapon weapon = enemy.AddComponent<enemyweapon>();
		weapon.shot = shot;
		weapon.attackRange = 3;
		enemy.AddComponent<enemyharm>();
		return enemy;
	}
}
