// Stand-in for the Unity engine's player loop, clock and physics: what the host program calls to
// run frames. Not the engine.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>The objects of the scene; prefabs are not among them.</summary>
        public static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, float wake)> coroutines = new();
        static readonly HashSet<(Collider2D, Collider2D)> touching = new();

        public static void NewScene()
        {
            objects.Clear();
            coroutines.Clear();
            touching.Clear();
            Time.time = 0;
            Application.targetFrameRate = -1;
        }

        /// <summary>Runs whole frames for this much game time.</summary>
        public static void Run(float seconds)
        {
            for (int n = (int)System.Math.Round(seconds / Time.deltaTime); n > 0; n--) Frame();
        }

        /// <summary>
        /// One frame: Awake, then Start, for behaviours that have not had them, physics, Update, and
        /// the coroutines that are due. Only active objects run.
        /// </summary>
        public static void Frame()
        {
            foreach (var b in Behaviours().Where(b => !b.awoken)) { b.awoken = true; Send(b, "Awake"); }
            foreach (var b in Behaviours().Where(b => !b.started)) { b.started = true; Send(b, "Start"); }
            Physics();
            foreach (var b in Behaviours().Where(b => b.started)) if (b != null && b.gameObject.activeSelf) Send(b, "Update");
            Time.time += Time.deltaTime;
            foreach (var c in coroutines.Where(c => c.wake <= Time.time).ToList())
            {
                coroutines.Remove(c);
                if (c.owner != null) Resume(c.owner, c.routine);
            }
            objects.RemoveAll(o => o == null);
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext()) coroutines.Add((owner, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }

        /// <summary>The objects that run: active and not destroyed.</summary>
        static IEnumerable<GameObject> Running() => objects.Where(o => o.activeSelf && o != null);

        static List<MonoBehaviour> Behaviours() => Running().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static void Send(MonoBehaviour b, string method, params object[] args) =>
            b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, args);

        /// <summary>
        /// Moves bodies by gravity and the forces added to them, then tells both objects of each
        /// pair of colliders that have just started to overlap.
        /// </summary>
        static void Physics()
        {
            float dt = Time.deltaTime;
            foreach (var body in Live<Rigidbody2D>())
            {
                body.velocity += (Vector3.up * (-9.81f * body.gravityScale) + body.force) * dt;
                body.force = new Vector3(0, 0, 0);
                body.transform.position += body.velocity * dt;
            }
            var colliders = Live<Collider2D>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if (a == null || b == null) continue;
                    if (!Overlap(a, b)) touching.Remove((a, b));
                    else if (touching.Add((a, b)))
                    {
                        foreach (var (self, other) in new[] { (a, b), (b, a) })
                            foreach (var m in self.gameObject.components.OfType<MonoBehaviour>()) Send(m, "OnTriggerEnter2D", other);
                    }
                }
        }

        static List<T> Live<T>() where T : Component =>
            Running().Select(o => o.GetComponent<T>()).Where(c => c != null).ToList();

        static bool Overlap(Collider2D a, Collider2D b)
        {
            Vector3 pa = a.transform.position, pb = b.transform.position, sa = a.transform.localScale, sb = b.transform.localScale;
            return System.Math.Abs(pa.x - pb.x) * 2 < System.Math.Abs(a.size.x * sa.x) + System.Math.Abs(b.size.x * sb.x)
                && System.Math.Abs(pa.y - pb.y) * 2 < System.Math.Abs(a.size.y * sa.y) + System.Math.Abs(b.size.y * sb.y);
        }
    }

    public static class Time
    {
        public static float time;
        public static float deltaTime => 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 60);
    }

    public static class Application
    {
        public static int targetFrameRate = -1;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class Rigidbody2D : Component
    {
        public float gravityScale = 1;
        internal Vector3 velocity, force;

        public void AddForce(Vector3 force) => this.force += force;
    }

    /// <summary>A box of size times the object's localScale around its position.</summary>
    public class Collider2D : Component
    {
        public Vector3 size = new Vector3(1, 1, 0);
    }
}
