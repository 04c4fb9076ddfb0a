/*
 * Draws an on-screen steering wheel and turns touch, mouse or keyboard input into a rotation
 * angle, total, kept within ±270 degrees. Dividing total by the car's divider sets
 * CarController1.steer. Update routes input to OnDown, OnDrag and OnUp, and OnDrag accumulates the
 * change in angle around the wheel centre. After release, total eases back to zero each frame.
 * OnGUI rotates and draws the wheel by the same total.
 */
using System;
using UnityEngine;
public class Rotation : MonoBehaviour
{
		private bool flag;
		private bool isMouseUp;	   
		private Rect steeringRect;
		private Rect steeringRect2;
		public Texture2D texture_steering;   
	    private	float stx;
		private float sty;
		public static bool stopsteer=true;
		private CarController1 carScript;
		private Vector2 p1;
		private Vector2  p2;
		private float angle2;
		private float angle1;
		private float total = 0;
		private float prevtotal = 0;
		private  bool isClockwise;
		
		void Pause(bool val)
		{
			isPaused = val;	
		}

		bool isPaused;
		// Use this for initialization
		void Start () {
				// The wheel position comes from Utils scaling; stx and sty are GUI coordinates,
				// with y pointing down.
				sty = Utils.getY (300);
				stx = Utils.getX (50);
				flag = false;		   

				carScript = (CarController1)transform.GetComponent ("CarController1");
				
				steeringRect = new Rect (stx, sty, Utils.getX (texture_steering.width - 80), Utils.getX (texture_steering.height - 80));
				
				// The touch area starts at the left edge, 30 units above the wheel, and is sized
				// from the texture rather than from steeringRect.
				steeringRect2 = new Rect (0, sty-30, Utils.getX (texture_steering.width - 50), Utils.getY (texture_steering.height - 50));
				
				Platform = (int)Application.platform;
		}
		int Platform;
		RaycastHit hit,hit2;
		// Update is called once per frame
		int steeringTouchPoint=0;
		void Update () {		
			if (!isPaused) {
				int touchCount=Input.touchCount;
				// In the editor, each frame the Horizontal axis adds eight degrees per full unit
				// of input, alongside mouse dragging.
				if (Platform == (int)RuntimePlatform.OSXEditor || Platform == (int)RuntimePlatform.WindowsEditor) {
					if (Input.GetAxis("Horizontal") > 0) {
						isMouseUp = false;
						total += Input.GetAxis("Horizontal") * 8;			
						carScript.steer = total / carScript.divider;
					}
					
					if (Input.GetAxis("Horizontal") < 0) {				
						isMouseUp = false;
						total += Input.GetAxis("Horizontal") * 8;
						carScript.steer = total / carScript.divider;
						
					}
					
								 

					if (Input.GetMouseButtonDown (0)) {
							OnDown (new Vector2 (Input.mousePosition.x, Input.mousePosition.y));
					}
					if (Input.GetMouseButton (0)) {
							OnDrag (new Vector2 (Input.mousePosition.x, Input.mousePosition.y));
					}else if (Input.GetMouseButtonUp (0)) { 
						OnUp(); 
					}	

				} else {
					if (touchCount == 0)
					{
						OnUp();
					}  
					// A touch that ends only counts for the finger that began the turn, so other
					// touches ending do not recentre the wheel. Lifting every finger always does,
					// through the zero-touch check above.
					for (int i = 0; i < Input.touchCount; i++) {
							Touch touch = Input.GetTouch (i);
							if (touch.phase == TouchPhase.Began && isInBounds (touch.position)) { 
								OnDown (touch.position);
								steeringTouchPoint=touch.fingerId;
							} 
							if (touch.phase == TouchPhase.Moved && isInBounds (touch.position)) {
								OnDrag (touch.position);
							}else if (touch.phase == TouchPhase.Ended) { 
								if(touch.fingerId==steeringTouchPoint){
								OnUp(); 
								}
							} else if(touch.phase == TouchPhase.Canceled){
							  if(touch.fingerId==steeringTouchPoint)
									{
								OnUp(); }
							}
					}
				}
				// Recentres by a step of Utils.getX(14) per frame and snaps to zero when a step
				// would cross it. With a step of 14, total 20 goes to 6, then would reach -8 and
				// becomes 0 instead.
				if(isMouseUp){	
					if(total>0){					
						total-=Utils.getX(14);
						
						if(total<0){
							
							total=0;
							isMouseUp = false;
						}
			
						carScript.steer=total/carScript.divider;		
					}
					else if(total<0){	
						total+=Utils.getX(14);
						if(total>0){
							total=0;
							isMouseUp = false;
						}
						carScript.steer=total/carScript.divider;		
						
					}
				}
			}
		}
		private bool isInBounds(Vector2 position) {
				// Touch positions have y pointing up while GUI rects have y pointing down, so y is
				// flipped before the test.
				Vector2 touch = new Vector2 (position.x, Screen.height - position.y);		
				return steeringRect2.Contains (touch);
		}
		private void OnDown (Vector2 touch) {			
				isMouseUp = false;						
				p1 = touch;				
				angle1 = GetAngleOfLineBetweenTwoPoints(new Vector2(stx + steeringRect.width/2, Screen.height - sty - steeringRect.height/2), p1);					
		}
		private void  OnDrag (Vector2 touch) {							
				// The angle is taken from the point stored on the previous call, and p1 is
				// replaced by the current touch at the end.
				angle2 = GetAngleOfLineBetweenTwoPoints (new Vector2 (stx + steeringRect.width / 2, Screen.height - sty - steeringRect.height / 2), p1);				
				// Clamping happens before this call's change is added; OnGUI clamps again before
				// drawing.
				if (total > 270) {
						total = 270;					
				}
				if (total < -270) {
						total = -270;		
				}
				
				int ia1 = (int)angle1;
				int ia2 = (int)angle2;

				// Atan2 gives angles from -180 to 180 degrees, so the change is applied only when
				// both angles share a sign. This skips the jumps across ±180 and across 0. For
				// example, angles 30 then 20 add 10 to total, while -30 then -20 subtract 10.
				if (ia1 != ia2) {
						if (ia1 < 0 && ia2 < 0) {
								total += Mathf.Abs(ia2) - Mathf.Abs(ia1);
								
								carScript.steer = total / carScript.divider;
						}
						if (ia1 > 0 && ia2 > 0) {
								total += Mathf.Abs(ia1) - Mathf.Abs(ia2);
								
								carScript.steer = total / carScript.divider;								
						}						
						if (total >= prevtotal) {
								isClockwise = true;
						} else if (total <= prevtotal) {
								isClockwise = false;
						}
						prevtotal = total;
				}
					angle1 = angle2;
					p1 = touch;						
				
				
		}
		private void OnUp () {										
				angle1 = angle2;
				isMouseUp = true;

		}
		
		private float GetAngleOfLineBetweenTwoPoints(Vector2 p1, Vector2 p2) {
				float xDiff = p2.x - p1.x;
				float yDiff = p2.y - p1.y;
				return Mathf.Atan2(yDiff, xDiff) * Mathf.Rad2Deg;
		}
		
		void OnGUI(){			
				if (transform != null) {
						if (total > 270) {
								total = 270;
						}
						if (total < -270) {					
								total = -270;
						}
						GUI.color = new Color32 (255, 255, 255, 150);
						GUI.depth = 2;
						
						
						GUI.color = new Color32 (255, 255, 255, 255);
						// Rotating the GUI matrix around the wheel centre turns the drawn texture
						// by total degrees. The wheel is drawn only while steering is allowed and
						// the timer is neither over nor paused.
						GUIUtility.RotateAroundPivot(total,new Vector2(stx+steeringRect.width / 2, sty+steeringRect.height / 2));
					if(stopsteer && !TimeController.isTimeOver && !TimeController.isGamePaused){
						   GUI.DrawTexture (steeringRect, texture_steering);	
					}
				}
		}
	}
