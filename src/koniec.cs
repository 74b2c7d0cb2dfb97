/*
 * Shows the end-of-game message that gula stores in the static text field, and returns to the menu
 * on click.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class koniec : MonoBehaviour {

	public Text koniectext;
	public static string text;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		koniectext.GetComponent<Text>().text=text;
	}

	public void klikSpat()
	{
		SceneManager.LoadScene("menu");
	}
}
