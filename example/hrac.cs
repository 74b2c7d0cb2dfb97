// The engine player's part: builds each scene's objects by the names that the scripts load, starts in menu
// and reads commands, one a line: a script's public method (its button), "cakaj N" (N seconds with nothing
// held), or a key or button held for the number of frames that follows it, or for one frame.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class hrac {

	public static void Main () {
		motor.stavaj = stavaj;
		SceneManager.LoadScene("menu");
		motor.snimka(null, false);
		vypis();
		string riadok;
		while (!motor.ukoncene && (riadok = Console.ReadLine()) != null) {
			bool klik = false;
			foreach (GameObject o in motor.objekty)
				foreach (Component c in o.komponenty) {
					MethodInfo m = c.GetType().GetMethod(riadok, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
					if (m != null) { m.Invoke(c, null); klik = true; }
				}
			string[] slova = (riadok + " 1").Split(' ');
			int n = klik ? 1 : int.Parse(slova[1]);
			if (slova[0] == "cakaj") n *= 50;
			if (klik || slova[0] == "cakaj") slova[0] = null;
			for (int i = 0; i < n; i++) motor.snimka(slova[0], i == 0);
			vypis();
		}
	}

	static void stavaj (string scena) {
		if (scena == "menu") new GameObject("menu").AddComponent<menuvyber>();
		if (scena == "levely") new GameObject("levely").AddComponent<levelvyber>();
		if (scena == "koniec") new GameObject("koniec").AddComponent<koniec>().koniectext = new GameObject("koniectext").AddComponent<Text>();
		if (!scena.StartsWith("jamka")) return;
		gula g = new GameObject("gula").AddComponent<gula>();
		g.gameObject.AddComponent<Rigidbody>();
		g.transform.position = new Vector3(0, 0.5f, 0);
		g.sipkaObj = new GameObject("sipka").AddComponent<Renderer>().transform;
		g.sipkaObj.localScale = new Vector3(2, g.rychlostsipka, 2);
		g.kameraObj = new GameObject("kamera").AddComponent<Camera>();
		g.kameraObj.gameObject.AddComponent<Rigidbody>();
		g.kameraObj.transform.position = new Vector3(0, 12, -7);
		g.kameraObj.transform.localEulerAngles = new Vector3(38, 0, 0);
		new GameObject("diera" + scena.Substring(5)).AddComponent<Collider>().transform.position = new Vector3(0, 0.5f, 12);
		skore s = new GameObject("skore").AddComponent<skore>();
		s.pocetodpalov = new GameObject("pocetodpalov").AddComponent<Text>();
		s.casovac = new GameObject("casovac").AddComponent<Text>();
	}

	// The scene's name, each text, and in a hole the ball's position and the arrow's length.
	static void vypis () {
		string s = motor.scena;
		foreach (GameObject o in motor.objekty) {
			Vector3 p = o.transform.position;
			if (o.GetComponent<gula>() != null) s += string.Format(" | gula ({0:0.##}, {1:0.##}, {2:0.##})", p.x, p.y, p.z);
			if (o.GetComponent<Renderer>() != null) s += o.GetComponent<Renderer>().enabled ? string.Format(" | sipka {0:0.##}", o.transform.localScale.y) : " | sipka skrytá";
			if (o.GetComponent<Text>() != null) s += " | " + o.GetComponent<Text>().text;
		}
		Console.WriteLine(s);
	}
}
