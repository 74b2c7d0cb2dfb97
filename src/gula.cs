/*
 * Runs one hole of a golf-style game. While the ball is at rest, a and d aim it, w and s set the
 * shot strength and the arrow length, and Fire1 shoots. A coroutine then stops the ball after four
 * seconds and turns aiming back on. The shot and stroke counts live in skore's static fields:
 * Start resets them and each shot updates them. A trigger named diera1 to diera4 stops the
 * 80-second countdown and loads the next hole after two seconds, and diera5 ends the game as won.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
public class gula : MonoBehaviour {

	public Transform sipkaObj;
	public Camera kameraObj;

	/// <summary>
	/// True from a shot until zastavLoptu finishes; all aiming and shooting input is read only
	/// while it is false.
	/// </summary>
	public bool pohyb;
	public float rychlostgula = 300;
	public float rychlostsipka = 3;
	Coroutine casovac;
	void Start () {
		casovac = StartCoroutine(StartCasovac(80));
		skore.odpaly=0;
		skore.zostava=12;
	}
	
	// Update is called once per frame
	void Update () {
		// The camera's body copies the ball's velocity every frame so it follows the shot.
		kameraObj.GetComponent<Rigidbody>().velocity= GetComponent<Rigidbody>().velocity;

		// zostava starts at 12 and each shot subtracts one, so the 13th shot makes it -1 and ends
		// the game.
		if(skore.zostava==-1)
		{
			KoniecHry("Nezvládol si to, musíš začať odznova :/");
		}

		if(pohyb==false){
			if(Input.GetButtonDown("Fire1"))
			{
				sipkaObj.GetComponent<Renderer>().enabled=false;
				// The force is along the ball's local z axis, so the a/d rotation sets the
				// direction.
				GetComponent<Rigidbody>().AddRelativeForce(0,0,rychlostgula);
				pohyb=true;
				StartCoroutine(zastavLoptu());
				skore.odpaly++;
				skore.zostava--;
			}
			if(Input.GetKey("r"))
			{
				transform.position=new Vector3(0,0.5f,0);
			}
			if(Input.GetKey("a"))
			{
				transform.Rotate(0,-1,0);
			}
			if(Input.GetKey("d"))
			{
				transform.Rotate(0,1,0);
			}
			if(Input.GetKey("w"))
			{
				rychlostgula+=10;
				rychlostsipka+=0.05f;
				// Strength and arrow move together: 70 frames of w take 300 to 1000 and 3 to 6.5,
				// which matches the clamp values.
				if(rychlostgula>1000)
				{
					rychlostgula=1000;
					rychlostsipka=6.5f;
				}
				sipkaObj.GetComponent<Transform>().localScale=new Vector3(2,rychlostsipka,2);
			}
			if(Input.GetKey("s"))
			{
				rychlostgula-=10;
				rychlostsipka-=0.05f;
				if(rychlostgula<100)
				{
					rychlostgula=100;
					rychlostsipka=2;
				}
				sipkaObj.GetComponent<Transform>().localScale=new Vector3(2,rychlostsipka,2);
			}
		}
		
	}

	void OnTriggerEnter(Collider other){

		if(other.name =="diera1"){
			Debug.Log ("Gula v diere");
			GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 0);
			StartCoroutine(pauzaNacitaj("jamka2"));
		}
		if(other.name =="diera2"){
			Debug.Log ("Gula v diere");
			GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 0);
			StartCoroutine(pauzaNacitaj("jamka3"));
		}
		if(other.name =="diera3"){
			Debug.Log ("Gula v diere");
			GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 0);
			StartCoroutine(pauzaNacitaj("jamka4"));
		}
		if(other.name =="diera4"){
			Debug.Log ("Gula v diere");
			GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 0);
			StartCoroutine(pauzaNacitaj("jamka5"));
		}
		if(other.name =="diera5"){
			KoniecHry ("Super, vyhral si :)");
			Debug.Log ("Gula v diere");
			GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 0);
			
		}
	}
	IEnumerator pauzaNacitaj(string scena)
	{
		// Stops the countdown so it cannot end the game during the two-second pause.
		StopCoroutine(casovac);
		yield return new WaitForSeconds(2);
		SceneManager.LoadScene(scena);
	}
	IEnumerator zastavLoptu()
	{
		yield return new WaitForSeconds(4);
		GetComponent<Rigidbody>().velocity=new Vector3(0,0,0);
		yield return new WaitForSeconds(0.01f);
		GetComponent<Rigidbody>().velocity=new Vector3(0,0,0);
		yield return new WaitForSeconds(0.01f);		
		GetComponent<Rigidbody>().velocity=new Vector3(0,0,0);
		yield return new WaitForSeconds(0.01f);
		GetComponent<Rigidbody>().velocity=new Vector3(0,0,0);
		// The rotation is reset, so the aim starts from zero after each shot.
		transform.localEulerAngles = new Vector3(0,0,0);
		
		pohyb=false;
		sipkaObj.GetComponent<Renderer>().enabled=true;
		
		kameraObj.GetComponent<Transform> ().localEulerAngles= new Vector3(38,0,0);
		kameraObj.GetComponent<Transform> ().position= new Vector3(transform.position.x, 12, transform.position.z-7);
	}

	public IEnumerator StartCasovac (float countdownValue = 80) {
		skore.cas = countdownValue;
		while (skore.cas > 0)
		{
			Debug.Log("Cas zostava: " + skore.cas);
			yield return new WaitForSeconds(1f);
			skore.cas--;
		}
		KoniecHry("Nezvládol si to, musíš začať odznova :/");
	}
	public void KoniecHry (string veta) {
		Debug.Log("koniec");
		SceneManager.LoadScene("koniec");
		// The field is static, so the message survives the scene change and koniec shows it.
		koniec.text = veta;
	}
}
