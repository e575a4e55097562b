/*
 * Shows one sprite loaded from Resources under resourceName: a random one when currentSprite is
 * -1, the last one when the index is too large.
 */
using UnityEngine;

public class RandomSprite : MonoBehaviour {

	public Sprite[] sprites;
	public string resourceName;
	public int currentSprite = -1;
	
	void Start () {
		if(resourceName != string.Empty){
			sprites = Resources.LoadAll<Sprite>(resourceName);
			if(currentSprite == -1){
				currentSprite = Random.Range(0, sprites.Length);		
			}else if(currentSprite >= sprites.Length){
				currentSprite = sprites.Length - 1;
			}
			GetComponent<SpriteRenderer>().sprite = sprites[currentSprite];
		}
	}
	
	void Update () {
	
	}
}
