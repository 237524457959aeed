// The start: a console host that plays the Unity engine's part. It builds the game's scenes from
// its own components, runs the frames, and takes one command a line from standard input.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Host
{
	public static void Main()
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null) Run(line);
	}

	// 1080x1920 at 320 dpi, 60 frames a second, from the splash.
	public static void Start()
	{
		Screen.width = 1080;
		Screen.height = 1920;
		Screen.dpi = 320;
		Time.deltaTime = 1f / 60;
		Engine.buildScene = Build;
		Engine.Load(0);
	}

	// The scenes, by the build index that Application.LoadLevel takes.
	static void Build(int level)
	{
		if (level == 0)
		{
			new GameObject("Splash").AddComponent<LoadFade>();
			return;
		}
		GameObject cam = new GameObject("Main Camera");
		cam.AddComponent<Camera>();
		if (level == 1)
		{
			BlockScale menu = new GameObject("Menu").AddComponent<BlockScale>();
			Fill(menu);
			menu.playBtn.image.color = Color.clear;
			for (int i = 0; i < 4; i++)
			{
				GameObject tile = new GameObject("MenuTile_" + i);
				tile.AddComponent<SpriteRenderer>();
				tile.AddComponent<AnimateMenu>();
			}
			return;
		}
		// The tile prefab, kept out of the scene.
		GameObject square = new GameObject("Square");
		square.AddComponent<SpriteRenderer>();
		square.AddComponent<BoxCollider2D>();
		Object.Destroy(square);
		GenorateGrid grid = cam.AddComponent<GenorateGrid>();
		grid.sourceSquare = square;
		grid.gridParent = new GameObject("Grid");
		grid.gridDifficulty = 1;
		cam.AddComponent<InputManager>();

		GameObject game = new GameObject("Game");
		Fill(game.AddComponent<MainGame>());
		GameUI ui = game.AddComponent<GameUI>();
		Fill(ui);
		for (int i = 0; i < ui.midText.Length; i++) ui.midText[i] = new Sprite();
		game.AddComponent<LeaderboardManager>();
		game.AddComponent<CoreLeaderBoardAndroid>();
		game.AddComponent<CoreLeaderBoardIOS>();
		game.AddComponent<CoreShareManager>().shareTexture = new Texture2D(512, 512, TextureFormat.RGB24, false);
	}

	// Sets each empty inspector field to a new object of its own name: a GameObject field gets a
	// panel with an Animator.
	static void Fill(Component c)
	{
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			bool panel = f.FieldType == typeof(GameObject);
			if (f.GetValue(c) != null || !(panel || f.FieldType.IsSubclassOf(typeof(Component)))) continue;
			GameObject o = new GameObject(c is MonoBehaviour ? f.Name : c.gameObject.name + "." + f.Name);
			Component part = o.AddComponent(panel ? typeof(Animator) : f.FieldType);
			Fill(part);
			f.SetValue(c, panel ? o : part);
		}
	}

	public static void Run(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		if (w[0] == "wait")
			for (int i = (int)Math.Round(float.Parse(w[1]) / Time.deltaTime); i > 0; i--) Engine.Frame();
		else if (w[0] == "tile")
			Tap(Camera.main.WorldToScreenPoint(Tile(int.Parse(w[1]), int.Parse(w[2])).transform.position));
		else if (w[0] == "tap")
			Tap(new Vector3(float.Parse(w[1]), float.Parse(w[2])));
		else if (w[0] == "click")
			Click(w[1]);
		else if (w[0] == "show")
			Show();
		else
			Console.WriteLine("unknown command: " + line);
	}

	static GameObject Tile(int column, int row)
	{
		return GenorateGrid.instance.mySquares[column * GenorateGrid.instance.gridHeight + row];
	}

	static void Tap(Vector3 at)
	{
		Input.mousePosition = at;
		Input.pressed = true;
		Engine.Frame();
	}

	// As the scene's button would: the component's public method, then one frame.
	static void Click(string name)
	{
		string[] p = name.Split('.');
		Type type = p.Length == 2 ? typeof(MainGame).Assembly.GetType(p[0]) : null;
		Object target = type == null ? null : Object.FindObjectOfType(type);
		MethodInfo m = target == null ? null : type.GetMethod(p[1], Type.EmptyTypes);
		if (m == null)
		{
			Console.WriteLine("no such button here: " + name);
			return;
		}
		m.Invoke(target, null);
		Engine.Frame();
	}

	static void Show()
	{
		Console.WriteLine("scene " + Application.loadedLevel);
		GenorateGrid grid = GenorateGrid.instance;
		if (Application.loadedLevel == 2 && grid.mySquares.Count > 0)
			for (int row = grid.gridHeight - 1; row >= 0; row--)
				Console.WriteLine(row + ": " + string.Join(" ", Enumerable.Range(0, grid.gridWidth).Select(column => Shade(Tile(column, row)))));
		foreach (Text t in Object.FindObjectsOfType(typeof(Text))) Console.WriteLine(t.gameObject.name + ": " + t.text);
		foreach (Image i in Object.FindObjectsOfType(typeof(Image))) Console.WriteLine(i.gameObject.name + ": " + i.color);
	}

	// Grey shades as percent, the black tile as ##.
	static string Shade(GameObject tile)
	{
		Color c = tile.GetComponent<SpriteRenderer>().color;
		return c.r + c.g + c.b == 0 ? "##" : ((int)(c.r * 99)).ToString("00");
	}
}
