// The engine's part: builds the scene's objects in code and wires them as the inspector would,
// sends the engine messages, and turns typed commands into touch input and physics outcomes.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the objects made for one run of the game, with public references that the tests and report
/// read.
/// </summary>
public class Scene {
	public List<GameObject> objects = new List<GameObject>();
	public GameObject general, group_button, tapfirst, soundon, soundoff, ball, lane, panelgameover;
	public GameObject[] pins = new GameObject[10];
	public ScoreControl scorecontrol;
	public GUIText t_effect;
	public Material materialcolor = new Material();

	public Scene()
	{
		// Drops objects and pending Invoke calls left by an earlier Scene, so lookups by name or
		// tag see only the objects made below.
		GameObject.UnloadScene();
		general = make("GeneralScripts", "Untagged");
		GeneralScript generalscript = general.AddComponent<GeneralScript>();
		SoundControl soundcontrol = general.AddComponent<SoundControl>();
		scorecontrol = general.AddComponent<ScoreControl>();
		make("Main Camera", "MainCamera").AddComponent<Camera>();
		// There are 31 cells: three for each of frames one to nine and four for frame ten, as
		// report reads them.
		for (int i = 0; i < 31; i++) scorecontrol.score_turn[i] = make("score_turn" + i, "Untagged").AddComponent<Text>();
		panelgameover = make("panelgameover", "Untagged");
		panelgameover.SetActive(false);
		scorecontrol.panelgameover = panelgameover;
		scorecontrol.t_scorecurrent = make("t_scorecurrent", "Untagged").AddComponent<GUIText>();
		scorecontrol.t_scorehight = make("t_scorehight", "Untagged").AddComponent<GUIText>();
		scorecontrol.pos_scorecurrent = make("pos_scorecurrent", "Untagged").transform;
		scorecontrol.pos_scorehight = make("pos_scorehight", "Untagged").transform;
		GameObject effect = make("effectScore", "Untagged");
		t_effect = effect.AddComponent<GUIText>();
		scorecontrol.effectScore = effect.AddComponent<EffectScoreAnimation>();
		scorecontrol.effectScore.t_effect = t_effect;

		ball = make("ball", "ball");
		ball.transform.position = new Vector3(20, 1, 0);
		ball.AddComponent<Rigidbody>();
		BallControl ballcontrol = ball.AddComponent<BallControl>();
		ballcontrol.scorecontrol = scorecontrol;
		ballcontrol.genenralscripts = generalscript;
		ballcontrol.soundcontrol = soundcontrol;
		for (int i = 0; i < 10; i++) {
			pins[i] = make("pin" + i, "pin");
			// Pins sit at x = -20 to -29, across from the ball at x = 20; z cycles -1.5, -0.5,
			// 0.5, 1.5 from pin 0.
			pins[i].transform.position = new Vector3(-20 - i, 1, i % 4 - 1.5f);
			pins[i].AddComponent<Rigidbody>();
			pins[i].AddComponent<PinClass>().hitEffect = make("hitEffect" + i, "Untagged");
		}
		lane = make("lane", "duongbang");

		generalscript.group_button = group_button = make("group_button", "Untagged");
		generalscript.tapfirst = tapfirst = make("tapfirst", "Untagged");
		tapfirst.SetActive(false);
		generalscript.camera_action = make("camera_action", "Untagged");
		generalscript.soundon = soundon = make("soundon", "Untagged");
		generalscript.soundoff = soundoff = make("soundoff", "Untagged");
		generalscript.ball = ball;
		generalscript.materialcolor = materialcolor;
		generalscript.ballcontrol = ballcontrol;
		generalscript.scorecontrol = scorecontrol;
		generalscript.soundcontrol = soundcontrol;

		// Every Awake and OnEnable runs before any Start, so each Start finds the fields wired
		// above already set on all objects.
		foreach (GameObject g in objects) { g.SendMessage("Awake"); g.SendMessage("OnEnable"); }
		foreach (GameObject g in objects) g.SendMessage("Start");
	}

	/// <summary>
	/// Registering here is what gives an object the start-up messages and fixedUpdate; the
	/// GameObject constructor separately adds it to the static scene that Find searches.
	/// </summary>
	GameObject make(string name, string tag)
	{
		GameObject g = new GameObject(name);
		g.tag = tag;
		objects.Add(g);
		return g;
	}

	public void fixedUpdate()
	{
		// Inactive objects are skipped, so a hidden pin gets no FixedUpdate.
		foreach (GameObject g in objects.ToArray()) if (g.activeSelf) g.SendMessage("FixedUpdate");
	}

	/// <summary>Raises a swipe and tells whether it launched the ball.</summary>
	public bool swipe(float x)
	{
		// A swipe counts as a launch only if it changed the ball's x velocity.
		float before = ball.GetComponent<Rigidbody>().velocity.x;
		EasyTouch.RaiseSwipe(new Gesture { swipeVector = new Vector2(x, 0) });
		return ball.GetComponent<Rigidbody>().velocity.x != before;
	}

	/// <summary>The ball meets the first standing pin, n standing pins are hit and tip over, and one physics step runs.</summary>
	public void hit(int n)
	{
		bool first = true;
		// Standing pins are taken in index order, so hit(3) on a full rack tips pins 0, 1 and 2;
		// an n above the number standing tips all that remain, and hit(0) tips none but still runs
		// the step.
		foreach (GameObject pin in pins) {
			if (n == 0) break;
			if (!pin.activeSelf) continue;
			ContactPoint[] contacts = { new ContactPoint { point = pin.transform.position } };
			// Only the first pin reached gets the ball's side of the collision.
			if (first) ball.SendMessage("OnCollisionEnter", new Collision { gameObject = pin, contacts = contacts });
			first = false;
			pin.SendMessage("OnCollisionEnter", new Collision { gameObject = ball, contacts = contacts });
			// Turns the pin 60 degrees about x, so it is no longer upright when the step below
			// runs.
			pin.transform.rotation = new Quaternion(0.5f, 0, 0, 0.866f);
			n--;
		}
		fixedUpdate();
	}

	/// <summary>The ball rolls off the lane.</summary>
	public void leave()
	{
		ball.SendMessage("OnCollisionExit", new Collision { gameObject = lane });
	}

	public void run(string line)
	{
		string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float x;
		int n;
		if (w.Length == 1 && Array.IndexOf(new[] { "btnplay", "btnok", "btnlike", "btnleaderboard", "btnsoundon", "btnsoundoff" }, w[0]) >= 0) {
			EasyButton.RaiseButtonUp(w[0]);
		} else if (w.Length == 1 && w[0] == "tap") {
			EasyTouch.RaiseSimpleTap(new Gesture());
		} else if (w.Length == 3 && w[0] == "swipe" && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x) && int.TryParse(w[2], out n)) {
			// Only a launched ball hits, leaves the lane and lets four seconds pass, which runs
			// any Invoke calls due in that time.
			if (swipe(x)) {
				hit(n);
				leave();
				MonoBehaviour.AdvanceClock(4);
			}
		} else if (w.Length == 1 && w[0] == "esc") {
			// The key is held for exactly one fixed step, so Input.GetKey sees it only then.
			Input.SetKey(KeyCode.Escape, true);
			fixedUpdate();
			Input.SetKey(KeyCode.Escape, false);
		} else {
			Console.WriteLine("usage: btnplay | btnok | btnlike | btnleaderboard | btnsoundon | btnsoundoff | tap | swipe X N | esc");
		}
	}

	public string report()
	{
		string s = "sheet:";
		// Loop index f prints as frame f+1 from cells 3f, 3f+1 and 3f+2; frame 2 is cells 3, 4 and
		// 5.
		for (int f = 0; f < 9; f++) s += " " + (f + 1) + "[" + cell(3 * f) + " " + cell(3 * f + 1) + " " + cell(3 * f + 2) + "]";
		// Frame ten prints cell 30 before 29, so cell 29, which the tests read as its total, comes
		// last.
		s += " 10[" + cell(27) + " " + cell(28) + " " + cell(30) + " " + cell(29) + "]";
		if (t_effect.enabled && t_effect.text != "") s += "\neffect: " + t_effect.text;
		if (panelgameover.activeSelf) s += "\ngame over: score " + scorecontrol.t_scorecurrent.text + " best " + scorecontrol.t_scorehight.text;
		return s;
	}

	string cell(int i)
	{
		// Empty cells print as a dot so each keeps its place in the line.
		return scorecontrol.score_turn[i].text == "" ? "." : scorecontrol.score_turn[i].text;
	}
}

public static class Program {
	public static void Main()
	{
		Scene scene = new Scene();
		string line;
		// Quit is checked before each read, so after esc the last report prints and the loop ends;
		// end of input ends it too.
		while (!Application.quitRequested && (line = Console.ReadLine()) != null) {
			scene.run(line);
			Console.WriteLine(scene.report());
		}
	}
}
