// Stands in for the Unity engine: 3D and 2D colliders, ray casts, bodies and the spring joint. Colliders are
// boxes around their object's position (a sphere's box is its radius each way); nothing falls or collides.
using System;
using System.Linq;

namespace UnityEngine {

	public class Collider : Behaviour {
		internal virtual Vector3 extents => Vector3.zero;

		internal bool overlaps(Collider o) {
			Vector3 d = transform.position - o.transform.position;
			for (int i = 0; i < 3; i++)
				if (Math.Abs(d[i]) > extents[i] + o.extents[i])
					return false;
			return true;
		}

		// The distance along the ray to this collider's box, or -1 when the ray misses it.
		internal float cast(Ray r) {
			float near = 0, far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++) {
				float o = r.origin[i] - transform.position[i], d = r.direction[i], e = extents[i];
				if (d == 0) {
					if (Math.Abs(o) > e)
						return -1;
					continue;
				}
				float t1 = (-e - o) / d, t2 = (e - o) / d;
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near <= far ? near : -1;
		}
	}

	public class SphereCollider : Collider {
		public float radius = 0.5f;
		internal override Vector3 extents => new Vector3(radius, radius, radius);
	}

	public class BoxCollider : Collider {
		public Vector3 size = new Vector3(1, 1, 1);
		internal override Vector3 extents => size * 0.5f;
	}

	public struct RaycastHit {
		public Collider collider;
	}

	public static class Physics {
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance) {
			hit = new RaycastHit();
			foreach (Collider c in Engine.all<Collider>().Where(c => c.enabled)) {
				float t = c.cast(ray);
				if (t >= 0 && t < maxDistance) {
					maxDistance = t;
					hit.collider = c;
				}
			}
			return hit.collider;
		}
	}

	[Flags]
	public enum RigidbodyConstraints { None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotation = 112, FreezeAll = 126 }

	public class Rigidbody : Component {
		public RigidbodyConstraints constraints;
	}

	public class Collider2D : Behaviour {
		internal virtual bool contains(Vector2 p) => false;
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2(1, 1);
		internal override bool contains(Vector2 p) => Math.Abs(p.x - transform.position.x) <= size.x / 2 && Math.Abs(p.y - transform.position.y) <= size.y / 2;
	}

	public class Rigidbody2D : Component {
		public bool isKinematic;
		public float drag, angularDrag = 0.05f;
	}

	public struct RaycastHit2D {
		public Collider2D collider;
		public Rigidbody2D rigidbody;
		public Vector2 point;
		public float fraction;
		public static implicit operator bool(RaycastHit2D hit) => hit.collider;
	}

	public static class Physics2D {
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) => Raycast(origin, direction, Mathf.Infinity, -1);

		// As the game casts them, with a zero direction: the hit is the 2D collider under the point.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask) {
			Collider2D c = Engine.all<Collider2D>().FirstOrDefault(c => c.enabled && (layerMask & 1 << c.gameObject.layer) != 0 && c.contains(origin));
			return c ? new RaycastHit2D { collider = c, rigidbody = c.GetComponent<Rigidbody2D>(), point = origin } : new RaycastHit2D();
		}
	}

	// Each frame the connected body keeps, in x and y, the offset it had to the joint when it was connected.
	public class SpringJoint2D : Component {
		public float distance, dampingRatio;
		Rigidbody2D body;
		Vector2 offset;

		public Rigidbody2D connectedBody {
			get => body;
			set {
				body = value;
				if (value)
					offset = value.transform.position - transform.position;
			}
		}

		internal void step() {
			if (!body)
				return;
			Vector3 p = body.transform.position;
			p.x = transform.position.x + offset.x;
			p.y = transform.position.y + offset.y;
			body.transform.position = p;
		}
	}

	public struct LayerMask {
		static readonly string[] builtin = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
		public static string LayerToName(int layer) => layer < builtin.Length ? builtin[layer] : "";
	}
}
