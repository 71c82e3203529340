// Does Unity's part for the game on the stand-in engine (stubs/UnityEngine): loads a scene, feeds the mouse,
// runs the frames and tells the screen as text. One screen unit is one world unit from a camera's centre.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class host {

	// Loads the scene at the end of one frame and runs its first frame.
	public static void start(string scene){
		scenes.register();
		Input.held = false;
		if (scene == null)
			Application.LoadLevel(0);
		else
			Application.LoadLevel(scene);
		Engine.Frame();
		Engine.Frame();
	}

	// The left button goes down at the point for one frame, then up.
	public static void click(float x, float y){
		Input.mousePosition = new Vector3(x, y, 0);
		Input.held = true;
		Engine.Frame();
		Input.held = false;
		Engine.Frame();
	}

	// Down at the first point, moved in half a second to the second while held, then up.
	public static void drag(float x1, float y1, float x2, float y2){
		Input.held = true;
		for (int i = 0; i <= 15; i++){
			Input.mousePosition = new Vector3(x1 + (x2 - x1) * i / 15, y1 + (y2 - y1) * i / 15, 0);
			Engine.Frame();
		}
		Input.held = false;
		Engine.Frame();
	}

	public static void wait(float seconds){
		for (int i = 0; i < Math.Round(seconds * 30); i++)
			Engine.Frame();
	}

	static string f(float v){
		return (Math.Round(v, 2) + 0.0).ToString("0.##", CultureInfo.InvariantCulture);
	}

	// The scene, the main camera's x, the orientation, then each object with a sprite or a text that a camera
	// sees, at its screen point from that camera.
	public static string show(){
		StringBuilder s = new StringBuilder();
		s.AppendLine("scene " + Application.loadedLevelName + ", camera x " + f(Camera.main.transform.position.x) + ", " + Screen.orientation);
		Camera[] cams = UnityEngine.Object.FindObjectsOfType<Camera>();
		foreach (Transform t in UnityEngine.Object.FindObjectsOfType<Transform>()){
			SpriteRenderer r = t.GetComponent<SpriteRenderer>();
			TextMesh m = t.GetComponent<TextMesh>();
			Vector3 p = t.position;
			Camera cam = cams.FirstOrDefault(c => Math.Abs(p.x - c.transform.position.x) <= 5 && Math.Abs(p.y - c.transform.position.y) <= 5);
			if (!cam || !r && (!m || m.text == ""))
				continue;
			p = cam.WorldToScreenPoint(p);
			s.Append(t.name + " at " + f(p.x) + " " + f(p.y));
			if (r)
				s.Append(" [" + r.sprite?.name + "]" + (r.color.a < 1 ? " dimmed" : ""));
			if (m)
				s.Append(" \"" + m.text + "\"");
			if (t.eulerAngles.z != 0)
				s.Append(" turned " + f(t.eulerAngles.z));
			s.AppendLine();
		}
		return s.ToString();
	}
}
