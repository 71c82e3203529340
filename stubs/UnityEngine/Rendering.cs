// Stands in for the Unity engine: what is drawn, kept as plain data with nothing drawn, and the cameras.
using System.Linq;

namespace UnityEngine {

	public class Sprite : Object {
	}

	public class Font : Object {
	}

	public class Material : Object {
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
		public Color color = Color.white;
		public int sortingOrder;
	}

	public class MeshRenderer : Component {
		public Material material;
		public string sortingLayerName = "Default";
		public int sortingOrder;
	}

	public enum TextAlignment { Left, Center, Right }

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public class TextMesh : Component {
		public string text = "";
		public TextAlignment alignment;
		public TextAnchor anchor;
		public float characterSize = 1;
		public int fontSize;
		public Font font;
		public Color color = Color.white;
	}

	// One screen unit is one world unit; screen (0,0) lies at the camera's x and y, and rays go along +z.
	public class Camera : Behaviour {
		public static Camera main => GameObject.all.Where(g => !g.destroyed && g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c);
		public Vector3 ScreenToWorldPoint(Vector3 p) => transform.position + p;
		public Vector3 WorldToScreenPoint(Vector3 p) => p - transform.position;
		public Ray ScreenPointToRay(Vector3 p) => new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0)), new Vector3(0, 0, 1));
	}
}
