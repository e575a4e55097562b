using UnityEngine;

/// <summary>
/// Names the object under the pointer (the mouse, a touch on a phone).
/// </summary>
public class HandleInput : MonoBehaviour {
	private Transform objek;

	private static Collider2D underPointer(){
		return Physics2D.OverlapPoint(Camera.main.ScreenToWorldPoint(Input.mousePosition));
	}

	/// <summary>
	/// The name of the object under the pointer in the frame the pointer went "down" or "up", else null.
	/// </summary>
	public static string inputObject(string jenis, string keadaan){
		if((keadaan == "down" && Input.GetMouseButtonDown(0)) || (keadaan == "up" && Input.GetMouseButtonUp(0))){
			Collider2D hit = underPointer();
			if(hit != null){
				return hit.name;
			}
		}
		return null;
	}

	/// <summary>
	/// The name of the object under the pointer when it has this tag, else null; getTransform gives it.
	/// </summary>
	public string inputObject(string tag){
		Collider2D hit = underPointer();
		if(hit != null && hit.tag == tag){
			objek = hit.transform;
			return hit.name;
		}
		return null;
	}

	public Transform getTransform(){
		return objek;
	}
}
