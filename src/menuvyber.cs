using UnityEngine;
using UnityEngine.SceneManagement;
public class menuvyber : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void klikNovaHra()
	{
		SceneManager.LoadScene("jamka1");
	}
	public void klikVyberLevely()
	{
		SceneManager.LoadScene("levely");
	}
	/// <summary>
	/// Application.Quit has no effect inside the editor.
	/// </summary>
	public void klikKoniecHry()
	{
		Application.Quit();
	}
}
