using UnityEngine;
using System.Collections;

/// <summary>
/// Shakes the camera around where it stands, then leaves it there.
/// </summary>
public class CameraGetar : MonoBehaviour {
	private int lamaGetar = 10;
	private float kuatGetar = 0.1f;

	public void Gempa(){
		StartCoroutine(Getar());
	}

	IEnumerator Getar(){
		Vector3 asal = transform.position;
		for(int i=0;i<lamaGetar;i++){
			transform.position = asal + new Vector3(Random.Range(-kuatGetar,kuatGetar), Random.Range(-kuatGetar,kuatGetar), 0);
			yield return null;
		}
		transform.position = asal;
	}
}
