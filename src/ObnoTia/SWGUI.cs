/*
 * Keeps one scene object that owns a static registry of SWGUIParam2D entries, one per Collider2D,
 * and each frame forwards touch begins and ends to every entry as Down or Up pointer events.
 * Button2D is the entry point: it calls CheckInstance to adopt or create the host, then returns
 * the existing entry for the collider or registers a new one. A coroutine started in Start removes
 * entries whose collider is gone and destroys the host once none remain. The static slot bitmask
 * is shared with the entries to mark which finger ids already hold a button.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace ObnoTia{
	
	public class SWGUI : MonoBehaviour {
	
		/// <summary>
		/// Tested with Unity's implicit bool, so a destroyed host reads as missing and
		/// CheckInstance builds a new one.
		/// </summary>
		private static SWGUI _main;
		
		/// <summary>
		/// Awake replaces this with an empty list, so each new host starts with no entries.
		/// </summary>
		private static List<SWGUIParam2D> _swgui;
		private static bool isExist;
		
		/// <summary>
		/// Bit n set means finger id n is holding a button; entries set and clear bits in
		/// ApplyPointer, and Update resets it to 0 when no touch is down.
		/// </summary>
		public static int slot;
		
		private SWGUIParam2D[] sww;
		
		private Touch touch;
		
		void Awake(){
			_swgui = new List<SWGUIParam2D>();
		}
		
		void Start(){
			StartCoroutine("SweepGarbages");
			slot = 0;
		}
				
		/// <summary>
		/// Exactly one existing SWGUI is adopted and renamed; two or more are all destroyed with a
		/// warning and, like zero, lead to a fresh host that survives scene loads.
		/// </summary>
		public static void CheckInstance(){
			if(!_main){
				SWGUI[] swguis = FindObjectsOfType(typeof(SWGUI)) as SWGUI[];
				if(swguis.Length != 0){
					if(swguis.Length == 1){
						_main = swguis[0] as SWGUI;
						_main.gameObject.name = typeof(SWGUI).Name;
						return;
					}else{
						Debug.LogWarning("You have more than one "+typeof(SWGUI).Name+" in the scene.");
						foreach(SWGUI swgui in swguis){
							Destroy(swgui.gameObject);
						}
					}	
				}
				
				// Adding SWGUI through the constructor runs its Awake at once, so _swgui exists
				// before Button2D adds to it.
				GameObject main = new GameObject(typeof(SWGUI).Name,new System.Type[]{typeof(SWGUI)});
				_main = main.GetComponent<SWGUI>();
				DontDestroyOnLoad(main);
			}
		}
		
		public static SWGUIParam2D Button2D(GameObject go){
			if(go == null){
				Debug.LogWarning("Failed to add button. The GameObject is null");
				return new SWGUIParam2D((Collider2D)null);	
			}
			
			return Button2D(go.GetComponent<Collider2D>());
		}
		
		/// <summary>
		/// Repeated calls for the same collider return the same entry, so chained setters configure
		/// it; a null collider returns an unregistered entry whose isAlive is false.
		/// </summary>
		public static SWGUIParam2D Button2D(Collider2D c2D){
			CheckInstance();
			
			if(c2D == null){
				Debug.LogWarning("Failed to add button. There are no Collider2D attached to GameObject.");
				return new SWGUIParam2D(null);
			}
			
			SWGUIParam2D sww = null;
			isExist = false;
			_swgui.ForEach((SWGUIParam2D obj)=>{
				if(obj.isThisCollider2D(c2D)){
					isExist = true;
					sww = obj;
				}
			});
			
			if(!isExist){
				sww = new SWGUIParam2D(c2D);
				_swgui.Add(sww);
			}
			
			return sww;
		}
		
		/// <summary>
		/// Dead entries are gathered in one pass and removed after the end of the frame, so the
		/// list is never changed while being iterated.
		/// </summary>
		private System.Collections.IEnumerator SweepGarbages(){
			List<SWGUIParam2D> temp = new List<SWGUIParam2D>();
			while(true){
				foreach(SWGUIParam2D tw in _swgui){
					if(!tw.isAlive()){
						temp.Add(tw);
					}
				}
				
				yield return new WaitForEndOfFrame();
				
				foreach(SWGUIParam2D tw in temp){
					_swgui.Remove(tw);
				}
				temp.Clear();
				
				if(_swgui.Count == 0){
					Destroy(this.gameObject);
				}
				
				yield return new WaitForEndOfFrame();
			}	
		}
		
		void Update(){
			// Dispatch runs over a copy, so a callback that registers a new button does not change
			// the array being walked.
			sww = _swgui.ToArray();
			for(int i=0;i<Input.touchCount;i++){
				touch = Input.GetTouch(i);
				// Began maps to Down, Ended and Canceled to Up; Moved and Stationary are ignored,
				// and each entry decides by position whether the event is its own.
				switch(Input.GetTouch(i).phase){
				case TouchPhase.Began:
				{
					foreach(SWGUIParam2D tw in sww){
						tw.ApplyPointer(touch.fingerId, touch.position, SWGUIPointPhase.Down);
					}
				}
				break;
				case TouchPhase.Canceled:
				case TouchPhase.Ended:
				{
					foreach(SWGUIParam2D tw in sww){
						tw.ApplyPointer(touch.fingerId, touch.position, SWGUIPointPhase.Up);
					}
				}
				break;
				}
			}
			
			if(Input.touchCount == 0){
				slot = 0;
			}
		}
	}
}
