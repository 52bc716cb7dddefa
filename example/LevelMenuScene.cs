using UnityEngine;

// Unity's part for the level menu scene: its objects, laid out on a 960x640 screen, and the fields its inspector fills.
public static class LevelMenuScene {
	// Level N's button is a 100x100 square centred on this point, in pixels from the bottom left.
	public static Vector3 ButtonCentre(int level) =>
		new Vector3(180 + 140 * ((level - 1) % 5), 390 - 140 * ((level - 1) / 5), 0);

	public static levelMenuScript Load() {
		// The scene is loaded before anything is built, because loading clears every object and
		// coroutine made up to then.
		Application.LoadLevel("levelMenu");
		Screen.width = 960;
		Screen.height = 640;
		var menuObject = new GameObject("levelMenu");
		menuObject.AddComponent<AudioSource>();
		var menu = menuObject.AddComponent<levelMenuScript>();
		menu.click = new AudioClip { name = "click", length = 0.3f };
		menu.loadingTexture = new Texture { name = "loading" };
		menu.estyle = new GUIStyle();
		for (int level = 1; level <= 15; level++) {
			var button = new GameObject("level" + level + "open");
			// Five per row, 140 px apart. Level 7 is column 1, row 1, giving centre (320, 250).
			// Level 15 is at (740, 110).
			var centre = ButtonCentre(level);
			button.AddComponent<Collider>().area = new Rect(centre.x - 50, centre.y - 50, 100, 100);
			// Level 1 gets a button area but no object or lock fields.
			if (level == 1) continue;
			// Fields are found by name, so levelNobject and kilitN must exist for 2 to 15.
			// GetField gives null for a missing one, and SetValue then throws.
			typeof(levelMenuScript).GetField("level" + level + "object").SetValue(menu, button);
			typeof(levelMenuScript).GetField("kilit" + level).SetValue(menu, new GameObject("kilit" + level));
		}
		return menu;
	}
}
