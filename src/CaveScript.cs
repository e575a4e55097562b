/*
 * Holds cave settings and exposes the last instance whose Start ran through the static instance
 * property.
 */
using UnityEngine;

public class CaveScript : MonoBehaviour {
	static CaveScript myInstance;
	public bool isUsing;
	public int NumberCave;
	public static CaveScript instance {
		get { return myInstance; }
	}
	// Use this for initialization
	void Start () {
		myInstance = this;
	}
	public int numberField =1;

}
