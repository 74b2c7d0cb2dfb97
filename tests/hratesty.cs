using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One class, since the scripts keep their counters in static fields.
public class hratesty {

	// Plays the commands through the start, as typed into it, and returns the lines that it printed.
	static string[] hraj (string prikazy) {
		// A quit in an earlier run leaves this true, and Main would then read no command.
		motor.ukoncene = false;
		StringWriter von = new StringWriter();
		Console.SetIn(new StringReader(prikazy));
		Console.SetOut(von);
		hrac.Main();
		return von.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
	}
	/// <summary>
	/// Returns the first component of type T in creation order, and throws when no object has one.
	/// </summary>
	static T najdi<T> () => motor.objekty.Select(o => o.GetComponent<T>()).First(c => c != null);

	[Fact]
	public void menu () {
		hraj("klikNovaHra");
		Assert.Equal("jamka1", motor.scena);
		hraj("klikVyberLevely");
		Assert.Equal("levely", motor.scena);
		// Quitting ends the loop before the next line is read, so only the menu line and one more
		// are printed.
		Assert.Equal(2, hraj("klikKoniecHry\nklikVyberLevely").Length);
		Assert.True(motor.ukoncene);
	}

	[Fact]
	public void vyberlevelov () {
		for (int i = 1; i <= 5; i++) {
			hraj("klikVyberLevely\nklik" + i);
			Assert.Equal("jamka" + i, motor.scena);
		}
		Assert.Equal("menu", hraj("klikVyberLevely\nklikSpat")[2]);
	}

	[Fact]
	public void zaciatokjamky () {
		// cakaj 3 runs 150 frames of 0.02 s, so the timer falls from 80s to 77s.
		string[] v = hraj("klikNovaHra\ncakaj 3\nklikSpat");
		Assert.Equal("jamka1 | gula (0, 0.5, 0) | sipka 3 | Počet odpalov: 0 Zostáva: 12 | Zostáva: 80s", v[1]);
		Assert.EndsWith("Zostáva: 77s", v[2]);
		Assert.Equal("menu", v[3]);
	}

	[Fact]
	public void mierenie () {
		// The expected net turn is 20, from 30 frames of d against 10 of a.
		hraj("klikNovaHra\nd 30\na 10\nw 100");
		gula g = najdi<gula>();
		Assert.Equal(20, g.transform.localEulerAngles.y);
		Assert.Equal(1000, g.rychlostgula);
		Assert.Equal(6.5f, g.sipkaObj.localScale.y);
		string[] v = hraj("klikNovaHra\ns 100\nd 90\nFire1\ncakaj 5\nr");
		Assert.Equal(100, najdi<gula>().rychlostgula);
		Assert.Contains("sipka 2 |", v[2]);
		Assert.Contains("gula (8, 0.5, 0)", v[5]);
		Assert.Contains("gula (0, 0.5, 0)", v[6]);
	}

	[Fact]
	public void odpal () {
		string[] v = hraj("klikNovaHra\nd 90\nFire1\ncakaj 1");
		Assert.Equal("jamka1 | gula (6, 0.5, 0) | sipka skrytá | Počet odpalov: 1 Zostáva: 11 | Zostáva: 78s", v[4]);
		Assert.Equal(6, najdi<Camera>().transform.position.x, 0.2);
		v = hraj("klikNovaHra\nd 90\nFire1\ncakaj 1\nFire1\ncakaj 4");
		Assert.Contains("Počet odpalov: 1 Zostáva: 11", v[5]);
		Assert.StartsWith("jamka1 | gula (24, 0.5, 0) | sipka 3 |", v[6]);
		Assert.Equal(0, najdi<gula>().transform.localEulerAngles.y);
		Transform kamera = najdi<Camera>().transform;
		Assert.Equal(najdi<gula>().transform.position.x, kamera.position.x);
		Assert.Equal((12f, -7f, 38f), (kamera.position.y, kamera.position.z, kamera.localEulerAngles.x));
	}

	[Fact]
	public void jamka () {
		string[] v = hraj("klikNovaHra\nFire1\ncakaj 3\ncakaj 1");
		Assert.StartsWith("jamka1 | gula (0, 0.5, 11.5", v[3]);
		Assert.Equal("jamka2 | gula (0, 0.5, 0) | sipka 3 | Počet odpalov: 0 Zostáva: 12 | Zostáva: 80s", v[4]);
		Assert.Equal("koniec | Super, vyhral si :)", hraj("klikVyberLevely\nklik5\nFire1\ncakaj 2")[4]);
	}

	[Fact]
	public void prehra () {
		// The last three lines are the twelfth wait, the thirteenth Fire1, and its wait, which
		// ends in koniec.
		string[] v = hraj("klikNovaHra\nd 90" + string.Concat(Enumerable.Repeat("\nFire1\ncakaj 5", 13)));
		Assert.Contains("Počet odpalov: 12 Zostáva: 0", v[^3]);
		Assert.Equal("koniec | Nezvládol si to, musíš začať odznova :/", v[^1]);
	}

	[Fact]
	public void koniechry () {
		// 3950 frames leave one second, and the next 2 s pass zero.
		string[] v = hraj("klikNovaHra\ncakaj 79\ncakaj 2\nklikSpat");
		Assert.EndsWith("Zostáva: 1s", v[2]);
		Assert.Equal("koniec | Nezvládol si to, musíš začať odznova :/", v[3]);
		Assert.Equal("menu", v[4]);
	}
}
