// The start: plays the Unity player's part. Builds the first scene (or the scene of --scene), runs frames and
// answers the commands wait, click, press, cell, rclick, dclick, drag, screen and quit. Tests use the same class in-process.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;

public sealed class Player
{
	private readonly StringBuilder output = new StringBuilder();
	private readonly bool echo;

	public bool Quit { get; private set; }

	public Player(params string[] args) : this(false, args) { }

	public Player(bool echo, params string[] args)
	{
		this.echo = echo;
		string lang = "eng", scene = Scenes.First, data = null, size = "1024x768";
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			switch (args[i])
			{
				case "--lang": lang = args[i + 1]; break;
				case "--scene": scene = args[i + 1]; break;
				case "--data": data = args[i + 1]; break;
				case "--screen": size = args[i + 1]; break;
				default: throw new ArgumentException("unknown option " + args[i]);
			}
		}
		if (!Scenes.Exists(scene)) throw new ArgumentException("unknown scene " + scene);
		Engine.Reset();
		Engine.Log = new LogWriter(this);
		Engine.ResourcesPath = Path.Combine(AppContext.BaseDirectory, "Resources");
		Engine.DataPath = Path.GetFullPath(data ?? Path.Combine(Path.GetTempPath(), "dos-coronas-data"));
		Directory.CreateDirectory(Engine.DataPath);
		string[] wh = size.Split('x');
		Engine.ScreenWidth = int.Parse(wh[0]);
		Engine.ScreenHeight = int.Parse(wh[1]);
		Engine.Language = lang == "esp" ? SystemLanguage.Spanish : SystemLanguage.English;
		Engine.SceneBuilder = Scenes.Build;
		Engine.SceneNames = Scenes.Names;
		Scenes.withManagers = true;
		// The tutorial and the extra episodes choose their first state in Escenario.Start (as when loaded from Extras): the flag
		// whose branch in GameManager.Start sets none.
		Scenes.flag = new[] { "Mapa69", "Mapa101", "Mapa102", "Mapa103", "Mapa104" }.Contains(scene) ? "probandoTutorial"
			: scene.StartsWith("Mapa") ? "probandoMapa" : scene.StartsWith("Intermision") ? "probandoIntermision"
			: scene == "Creditos" ? "probandoCreditos" : scene == "MenuPpal" ? "probandoMenuPpal" : null;
		Engine.WriteLine("[scene] " + scene);
		Engine.BuildScene(scene);
	}

	public int Exceptions { get { return Engine.ExceptionCount; } }

	private sealed class LogWriter : TextWriter
	{
		private readonly Player player;

		public LogWriter(Player player) { this.player = player; }

		public override Encoding Encoding { get { return Encoding.UTF8; } }

		public override void Write(char value)
		{
			player.output.Append(value);
			if (player.echo) Console.Write(value);
		}

		public override void Write(string value)
		{
			player.output.Append(value);
			if (player.echo) Console.Write(value);
		}
	}

	// Runs one command and returns what was printed meanwhile.
	public string Run(string command)
	{
		output.Clear();
		string[] w = command.Trim().Split(new[] { ' ' }, 2);
		string rest = w.Length > 1 ? w[1].Trim() : "";
		switch (w[0])
		{
			case "": break;
			case "wait": Frames((int)Math.Round(Float(rest) / Engine.FrameTime)); break;
			case "click": Click(0, Float(rest, 0), Float(rest, 1), 1); break;
			case "dclick": Click(0, Float(rest, 0), Float(rest, 1), 2); break;
			case "rclick": Click(1, Float(rest, 0), Float(rest, 1), 1); break;
			case "drag": Drag(Float(rest, 0), Float(rest, 1), Float(rest, 2), Float(rest, 3)); break;
			case "press": Press(rest); break;
			case "cell": Cell(int.Parse(rest.Split(' ')[0]), int.Parse(rest.Split(' ')[1])); break;
			case "screen": Engine.WriteLine(Screen()); break;
			case "quit": Quit = true; break;
			default: Engine.WriteLine("unknown command: " + command); break;
		}
		return output.ToString();
	}

	public string Screen()
	{
		var sb = new StringBuilder("-- screen: " + Engine.CurrentScene + ", frame " + Time.frameCount + " --");
		foreach (GuiControl c in GUI.LastFrame) sb.Append('\n').Append(c);
		return sb.ToString();
	}

	private static float Float(string s, int index = 0)
	{
		return float.Parse(s.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[index], CultureInfo.InvariantCulture);
	}

	private static void Frames(int n)
	{
		for (int i = 0; i < n; i++) Engine.Frame();
	}

	// Press and release at a screen pixel (from the top-left), with a frame up between the clicks of a double click as a
	// real mouse gives; then a short pause so the next click is not a double click.
	private static void Click(int button, float x, float y, int times)
	{
		for (int i = 0; i < times; i++)
		{
			if (i > 0) Engine.Frame();
			Input.SetMouse(button, true, x, y);
			Engine.Frame();
			Input.SetMouse(button, false, x, y);
			Engine.Frame();
		}
		Frames(8);
	}

	// Press at the first point, move to the second over some frames with the button held, release there.
	private static void Drag(float x1, float y1, float x2, float y2)
	{
		const int steps = 10;
		for (int i = 0; i <= steps; i++)
		{
			Input.SetMouse(0, true, x1 + (x2 - x1) * i / steps, y1 + (y2 - y1) * i / steps);
			Engine.Frame();
		}
		Input.SetMouse(0, false, x2, y2);
		Engine.Frame();
		Frames(8);
	}

	private static string Short(string texture) { return texture?.Replace("Texturas/Normal/", ""); }

	private void Press(string text)
	{
		Func<GuiControl, bool> match = c => c.Text == text || Short(c.Texture) == text || (c.Texture != null && c.Texture.EndsWith("/" + text));
		GuiControl target = GUI.LastFrame.LastOrDefault(c => c.Kind == "Button" && match(c)) ?? GUI.LastFrame.LastOrDefault(match);
		if (target == null) { Engine.WriteLine("press: no control " + text); return; }
		Click(0, target.X + target.Width / 2, target.Y + target.Height / 2, 1);
	}

	private void Cell(int x, int y)
	{
		Camera cam = Camera.main;
		if (cam == null) { Engine.WriteLine("cell: no camera"); return; }
		float t = Constantes.tamannoCasilla;
		Vector3 p = cam.WorldToScreenPoint(new Vector3(x * t + t / 2, 0, y * t + t / 2));
		Click(0, p.x, global::UnityEngine.Screen.height - p.y, 1);
	}
}
