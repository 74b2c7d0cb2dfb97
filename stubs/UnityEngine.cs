// Stand-in for the Unity engine, which is not on this machine and is not rebuilt: only the members that
// src/ calls, running the current scene's scripts on a simulated clock of 0.02 s frames (motor).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public class GameObject {
		public string name;
		public List<Component> komponenty = new List<Component>();
		public GameObject (string name) {
			this.name = name;
			AddComponent<Transform>();
			motor.objekty.Add(this);
		}
		public T AddComponent<T> () where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			komponenty.Add(c);
			return c;
		}
		public T GetComponent<T> () => komponenty.OfType<T>().FirstOrDefault();
		public Transform transform => GetComponent<Transform>();
	}

	public class Component {
		public GameObject gameObject;
		public string name => gameObject.name;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T>();
	}

	public class Transform : Component {
		public Vector3 position, localEulerAngles, localScale;
		public void Rotate (float x, float y, float z) {
			localEulerAngles = new Vector3(localEulerAngles.x + x, localEulerAngles.y + y, localEulerAngles.z + z);
		}
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		// A body of mass 1 pushed for one physics step along its own facing (its y rotation).
		public void AddRelativeForce (float x, float y, float z) {
			double u = transform.localEulerAngles.y * Math.PI / 180;
			velocity = new Vector3(velocity.x + (float)(x * Math.Cos(u) + z * Math.Sin(u)) * motor.krok, velocity.y + y * motor.krok, velocity.z + (float)(z * Math.Cos(u) - x * Math.Sin(u)) * motor.krok);
		}
	}

	public class MonoBehaviour : Component {
		public Coroutine StartCoroutine (IEnumerator r) { motor.dalej(r); return new Coroutine { r = r }; }
		public void StopCoroutine (Coroutine c) { motor.korutiny.Remove(c.r); }
	}
	public class Coroutine {
		public IEnumerator r;
	}
	public class Renderer : Component { public bool enabled = true; }
	public class Camera : Component { }
	public class Collider : Component { }

	public class WaitForSeconds {
		public float s;
		public WaitForSeconds (float s) { this.s = s; }
	}

	public static class Input {
		public static bool GetKey (string k) => motor.drzany == k;
		public static bool GetButtonDown (string k) => motor.drzany == k && motor.prva;
	}
	public static class Debug {
		public static void Log (object o) { Console.Error.WriteLine(o); }
	}
	public static class Application {
		public static void Quit () { motor.ukoncene = true; }
	}

	// The engine's loop: the current scene's objects and coroutines, the clock in frames, the key held in
	// this frame, and the start's builder of a scene by its name.
	public static class motor {
		public const float krok = 0.02f;
		public static List<GameObject> objekty = new List<GameObject>();
		public static Dictionary<IEnumerator, int> korutiny = new Dictionary<IEnumerator, int>();
		public static int snimky;
		public static string drzany, scena, nacitaj;
		public static bool prva, ukoncene;
		public static Action<string> stavaj;

		public static void dalej (IEnumerator r) {
			if (r.MoveNext()) korutiny[r] = snimky + (int)Math.Ceiling(((WaitForSeconds)r.Current).s / krok - 0.001);
			else korutiny.Remove(r);
		}

		static void volaj (GameObject o, string metoda, params object[] a) {
			foreach (Component c in o.komponenty)
				c.GetType().GetMethod(metoda, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, a);
		}

		static float dialka (Vector3 a, GameObject b) {
			Vector3 c = b.transform.position;
			return (float)Math.Sqrt((a.x - c.x) * (a.x - c.x) + (a.y - c.y) * (a.y - c.y) + (a.z - c.z) * (a.z - c.z));
		}

		// One frame: a scene loaded in the frame before replaces the old one and its scripts start; then
		// the bodies move and enter triggers, the coroutines whose wait has passed go on, and Update runs.
		public static void snimka (string kluc, bool dole) {
			if (nacitaj != null) {
				objekty.Clear();
				korutiny.Clear();
				scena = nacitaj;
				nacitaj = null;
				stavaj(scena);
				foreach (GameObject o in objekty) volaj(o, "Start");
			}
			drzany = kluc;
			prva = dole;
			foreach (GameObject o in objekty) {
				Rigidbody r = o.GetComponent<Rigidbody>();
				if (r == null) continue;
				Vector3 p = o.transform.position;
				o.transform.position = new Vector3(p.x + r.velocity.x * krok, p.y + r.velocity.y * krok, p.z + r.velocity.z * krok);
				foreach (GameObject d in objekty)
					if (d.GetComponent<Collider>() != null && dialka(p, d) >= 0.5f && dialka(o.transform.position, d) < 0.5f)
						volaj(o, "OnTriggerEnter", d.GetComponent<Collider>());
			}
			foreach (IEnumerator r in korutiny.Keys.ToArray())
				if (korutiny.TryGetValue(r, out int k) && k <= snimky) dalej(r);
			foreach (GameObject o in objekty) volaj(o, "Update");
			snimky++;
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Component { public string text; }
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static void LoadScene (string meno) { motor.nacitaj = meno; }
	}
}
