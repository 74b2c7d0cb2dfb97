/*
 * Button handlers for the level screen: klik1 to klik5 load the scenes jamka1 to jamka5 directly,
 * and klikSpat goes back to the menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class levelvyber : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void klik1()
	{
		SceneManager.LoadScene("jamka1");
	}
	public void klik2()
	{
		SceneManager.LoadScene("jamka2");
	}
	public void klik3()
	{
		SceneManager.LoadScene("jamka3");
	}
	public void klik4()
	{
		SceneManager.LoadScene("jamka4");
	}
	public void klik5()
	{
		SceneManager.LoadScene("jamka5");
	}
	public void klikSpat()
	{
		SceneManager.LoadScene("menu");
	}
}
