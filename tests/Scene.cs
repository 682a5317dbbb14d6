using UnityEngine;
using Xunit;

// The engine is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Builds objects as a scene would hold them and plays the host's part.
public static class Scene
{
	public static void New ()
	{
		Engine.Clear();
		Time.timeScale = 1;
		Input.keys.Clear();
		// A second on, as after the menus, so the scripts' first delays are over whatever ran before.
		Engine.Frame(1);
	}

	public static T Add<T> (string tag = "Untagged") where T : Component, new()
	{
		return new GameObject(typeof(T).Name) { tag = tag }.AddComponent<T>();
	}

	// Frames of 0.1 s; true when a scene was loaded.
	public static bool Run (int frames)
	{
		bool loaded = false;
		for (int i = 0; i < frames; i++)
			loaded |= Engine.Frame(0.1f);
		return loaded;
	}

	public static bool Click (string text)
	{
		GUI.click = text;
		return Run(1);
	}

	public static void Touch (Component a, GameObject b, string message = "OnCollisionEnter2D")
	{
		a.gameObject.SendMessage(message, new Collision2D(b));
	}

	public static void Press (KeyCode key)
	{
		Input.keys.Add(key);
		Run(1);
		Input.keys.Remove(key);
	}

	// An object kept inactive, to be copied.
	public static GameObject Prefab (string name, string tag = "Untagged")
	{
		GameObject prefab = new GameObject(name) { tag = tag };
		prefab.SetActive(false);
		return prefab;
	}

	public static GameObject Player ()
	{
		return new GameObject("player") { tag = "GameController" };
	}

	public static void SetAmmo (int fire, int water, int bomb)
	{
		shooting.AmmoAmountFire = fire;
		shooting.AmmoAmountWater = water;
		shooting.AmmoAmountBomb = bomb;
	}

	// Fire, water and bomb.
	public static int[] Ammo ()
	{
		return new[] { shooting.AmmoAmountFire, shooting.AmmoAmountWater, shooting.AmmoAmountBomb };
	}

	public static void AssertReset (int health)
	{
		Assert.Equal(health, ammogui.playerhealth);
		Assert.Equal(new[] { 0, 0, 0 }, Ammo());
	}
}
