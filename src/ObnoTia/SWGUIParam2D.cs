/*
 * Turns finger events from SWGUI into button callbacks for one Collider2D. ApplyPointer converts
 * the screen position to world space; on Down it captures the finger if its bit passes
 * allowedIndex, the finger is not already holding a button (unless multi-point), and the point
 * lies on the collider. On Up from the captured finger it raises OnPointerUp if still over the
 * collider, otherwise OnPointerCancel, then releases the shared SWGUI.slot bit. Setters return
 * this so configuration can be chained after Button2D.
 */
using UnityEngine;

namespace ObnoTia{
	public class SWGUIParam2D {
		
		private OnPointer onPointerDown;
		private OnPointer onPointerUp;
		private OnPointer onPointerCancel;
		
		/// <summary>
		/// Passed to every callback; starts as the collider's GameObject and is replaced by
		/// SetSendObject.
		/// </summary>
		private Object _sendParam;
		private Collider2D guiCollider2D;
		private bool isMultiPoint;
		/// <summary>
		/// Bitmask of finger ids allowed to press; the default 1 admits only finger 0, and
		/// SetAllowedIndex(3) would admit fingers 0 and 1.
		/// </summary>
		private int allowedIndex;
		
		private Camera mainCamera;
		
		private Vector2 posik;
		
		/// <summary>
		/// Finger id that pressed this button, or -1 when none; only one finger is tracked at a
		/// time.
		/// </summary>
		private int id;
		
		public SWGUIParam2D(Collider2D collider2D){
			guiCollider2D = collider2D;
			id = -1;
			_sendParam = collider2D != null ? collider2D.gameObject : null;
			isMultiPoint = false;
			allowedIndex = (int)1;
			mainCamera = null;
		}
		
		public void ApplyPointer(int index, Vector2 screenPosition, SWGUIPointPhase phase){
			if(mainCamera){
				// Uses the camera from SetMainCamera when given, otherwise Camera.main; the result
				// is narrowed to x and y for OverlapPoint.
				posik = mainCamera.ScreenToWorldPoint(screenPosition);
			}else{
				posik = Camera.main.ScreenToWorldPoint(screenPosition);
			}
			
			switch(phase){
			case SWGUIPointPhase.Down:
			{
				// Example: finger 2 gives mask 4, and with allowedIndex 1 the test 1 & 4 is 0, so
				// the press is ignored.
				if((allowedIndex & (int)1 << index) == ((int)1 << index)){
					if(((SWGUI.slot & (int)1<<index) != ((int)1<<index)) || isMultiPoint ){
						if((id == -1) && isAlive() && (guiCollider2D.OverlapPoint(posik))){
							// Claims the finger so other single-point buttons ignore the same
							// press.
							SWGUI.slot |= (int)(1 << (index & 31));
							id = index;
							
							if(onPointerDown != null){ onPointerDown.Invoke(_sendParam); }
						}	
					}
				}
			}
			break;
			case SWGUIPointPhase.Up:
			{
				// Only the finger that pressed this button can release it; Up events from other
				// fingers are ignored.
				if(id == index){
					if(isAlive() && guiCollider2D.OverlapPoint(posik)){
						if(onPointerUp != null){ onPointerUp.Invoke(_sendParam); }
					}else{
						if(onPointerCancel != null){ onPointerCancel.Invoke(_sendParam); }	
					}
					
					SWGUI.slot &= ~(1 << (index & 31));
					id = -1;
				}
			}
			break;
			}
		}
		
		/* Parameters */
		
		public SWGUIParam2D SetSendObject(Object any){ _sendParam = any; return this; }		
		public SWGUIParam2D SetMultiPoint(){ isMultiPoint = true; return this; }
		public SWGUIParam2D SetAllowedIndex(int index){ allowedIndex = index; return this; }
		public SWGUIParam2D SetMainCamera(Camera cam){ mainCamera = cam; return this; }
		
		
		/* Event Handler */
		
		public SWGUIParam2D OnPointerDown(OnPointer action){ onPointerDown = action; return this; }
		public SWGUIParam2D OnPointerUp(OnPointer action){ onPointerUp = action; return this; }
		public SWGUIParam2D OnPointerCancel(OnPointer action){ onPointerCancel = action; return this; }
		
		
		
		/// <summary>
		/// Lets Button2D find an already registered entry for a collider.
		/// </summary>
		public bool isThisCollider2D(Collider2D c){ return guiCollider2D.Equals(c); }
		public bool isAlive(){ return guiCollider2D != null; }
		
		public override string ToString (){
			return guiCollider2D.name;
		}
		

		/* delegate */
		
		public delegate void OnPointer(Object objecte);
	}
	
}
