// Stand-in for Unity's Camera (orthographic projection), colliders with Physics.Raycast (box colliders), and renderers (fields only).
namespace UnityEngine
{
	/// <summary>
	/// Maps screen pixels to world points and back through an orthographic camera's pose and the
	/// screen's aspect, and casts a screen ray against every enabled collider in the scene, keeping
	/// the nearest; only box colliders report hits.
	/// </summary>
	public class Camera : Behaviour
	{
		[field: SerializeField] public float orthographicSize { get; set; } = 5f;
		[field: SerializeField] public float nearClipPlane { get; set; } = 0.3f;

		/// The first enabled camera tagged MainCamera.
		public static Camera main
		{
			get
			{
				foreach (var go in GameObject.Scene())
					if (go.tag == "MainCamera" && go.GetComponent<Camera>() is Camera c && c.enabled) return c;
				return null;
			}
		}

		float HalfWidth => orthographicSize * Screen.width / Screen.height;

		public Vector3 ScreenToWorldPoint(Vector3 p) => transform.position + transform.rotation *
			new Vector3((p.x / Screen.width * 2 - 1) * HalfWidth, (p.y / Screen.height * 2 - 1) * orthographicSize, p.z);

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			var l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			return new Vector3((l.x / HalfWidth + 1) / 2 * Screen.width, (l.y / orthographicSize + 1) / 2 * Screen.height, l.z);
		}

		public Ray ScreenPointToRay(Vector3 p) => new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, nearClipPlane)), transform.rotation * Vector3.forward);
	}

	public class Collider : Component
	{
		[field: SerializeField] public bool enabled { get; set; } = true;

		/// Distance along the ray to the first hit from outside, or -1.
		internal virtual float Hit(Ray ray) => -1;
	}

	public class BoxCollider : Collider
	{
		[field: SerializeField] public Vector3 center { get; set; }
		[field: SerializeField] public Vector3 size { get; set; } = Vector3.one;

		internal override float Hit(Ray ray)
		{
			var o = transform.InverseTransformPoint(ray.origin) - center;
			var d = transform.InverseTransformPoint(ray.origin + ray.direction) - transform.InverseTransformPoint(ray.origin);
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				float e = size[i] / 2;
				if (Mathf.Abs(d[i]) < 1e-9f)
				{
					if (o[i] < -e || o[i] > e) return -1;
					continue;
				}
				float t1 = (-e - o[i]) / d[i], t2 = (e - o[i]) / d[i];
				near = Mathf.Max(near, Mathf.Min(t1, t2));
				far = Mathf.Min(far, Mathf.Max(t1, t2));
			}
			return near <= far && near >= 0 ? near : -1;
		}
	}

	public static class Physics
	{
		/// The nearest enabled collider of the scene the ray enters.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = default;
			float best = float.PositiveInfinity;
			foreach (var go in GameObject.Scene())
				foreach (var c in go.GetComponents<Collider>())
				{
					float t = c.enabled ? c.Hit(ray) : -1;
					if (t >= 0 && t < best)
					{
						best = t;
						// Only the collider is filled in here; Unity's Raycast also sets point,
						// normal and distance, which stay default in this stub.
						hitInfo = new RaycastHit { collider = c };
					}
				}
			return hitInfo.collider != null;
		}
	}

	public class Renderer : Component
	{
		[field: SerializeField] public bool enabled { get; set; } = true;
		[field: SerializeField] public string sortingLayerName { get; set; } = "Default";
		[field: SerializeField] public int sortingOrder { get; set; }
	}

	public class SpriteRenderer : Renderer
	{
		[field: SerializeField] public Color color { get; set; } = Color.white;
		[field: SerializeField] public Sprite sprite { get; set; }
	}

	public class MeshRenderer : Renderer { }
}
