using UnityEngine;

public class hra : MonoBehaviour {
	/// <summary>
	/// Shot limit default of 12; gula resets skore.zostava, not this field.
	/// </summary>
	public static int zostava=12;
	public static int green1;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
