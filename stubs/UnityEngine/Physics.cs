// Stand-in for Unity's physics, kept plain: a rigidbody falls under gravity onto the ground at
// y = 0, bounces a little and rolls to a stop; colliders only report touching.
namespace UnityEngine {

	public class Rigidbody : Component {
		public Vector3 velocity;
		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }

		// A force applied over one physics step of 0.02 s, to a mass of 1.
		public void AddForce(float x, float y, float z) { velocity += new Vector3(x, y, z) * 0.02f; }

		internal void Step(float dt) {
			velocity.y -= 9.81f * dt;
			Vector3 p = transform.position + velocity * dt;
			Collider c = GetComponent<Collider>();
			float ground = c == null ? 0 : c.radius;
			if (p.y <= ground) {
				p.y = ground;
				velocity.y = velocity.y < -2 ? -velocity.y * 0.5f : 0;
				float roll = Mathf.Clamp(1 - dt, 0, 1);
				velocity = new Vector3(velocity.x * roll, velocity.y, velocity.z * roll);
			}
			transform.position = p;
		}
	}

	public class Collider : Behaviour {
		public float radius = 0.5f;

		// The point of the collider's core nearest to p: its centre, or a capsule's axis.
		internal virtual Vector3 Core(Vector3 p) { return transform.position; }

		internal bool Touches(Collider other) {
			Vector3 b = other.Core(Core(other.transform.position));
			return (Core(b) - b).magnitude < radius + other.radius;
		}
	}

	public class SphereCollider : Collider {}

	// Stands upright on its transform's position.
	public class CapsuleCollider : Collider {
		public float height = 2;
		internal override Vector3 Core(Vector3 p) {
			Vector3 b = transform.position;
			return new Vector3(b.x, Mathf.Clamp(p.y, b.y + radius, b.y + height - radius), b.z);
		}
	}

	public class Collision {
		public Collider collider;
		public Rigidbody rigidbody;
		public Collision(Collider other) { collider = other; rigidbody = other.GetComponent<Rigidbody>(); }
	}
}
