using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class skore : MonoBehaviour {
	/// <summary>
	/// Static fields keep their values across scene loads; gula resets zostava and odpaly at the
	/// start of every hole.
	/// </summary>
	public static int zostava = 12;
	public static int odpaly;
	public Text pocetodpalov;
	/// <summary>
	/// Overwritten by StartCasovac with 80 when a hole starts.
	/// </summary>
	public static float cas=180;
	public Text casovac;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		pocetodpalov.GetComponent<Text>().text="Počet odpalov: "+odpaly.ToString()+" Zostáva: "+zostava.ToString();
		casovac.GetComponent<Text>().text="Zostáva: "+cas+"s";
	}
	public void klikSpat()
	{
		SceneManager.LoadScene("menu");
	}
}
