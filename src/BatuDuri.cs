using UnityEngine;

public class BatuDuri : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Serang and diam toggle the tag between Deadly and Untagged.
	/// </summary>
	public void Serang(){
		tag="Deadly";
	}
	public void diam(){
		tag="Untagged";
	}
}
