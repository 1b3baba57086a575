/*
 * Reads touch input each frame and reports gestures through the delegate s. A one-finger drag
 * sends code 0 with the pointer's x and y offsets from where the touch began. A two-finger move
 * sends code 1 with plus or minus Time.deltaTime, depending on whether the fingers moved apart or
 * together. The previous finger positions are kept in fields between frames.
 */
using UnityEngine;

public class StateCrossBattleMono:MonoBehaviour
{
	public  delegate  void  SimpleDelegate(int f, float xoffset, float offset) ;
	private Transform target;
	private float distance = 10f;
	private float xSpeed = 250f;
	private float ySpeed = 120f;
	private float yMinLimit = -20f;
	private float yMaxLimit = 80f;
	private float x = 0f;
	private float y = 0f;
	//记录两个手指的
	private Vector2 oldPosition1;
	private Vector2 oldPosition2;
	private Vector2 oldPosition;
	/// <summary>
	/// Set on touch begin and cleared on end or cancel; drag reports are sent only while it is set.
	/// </summary>
	public bool mousePush;
	public SimpleDelegate s;


	void Update () {
		//单手指
		if (Input.touchCount == 1) {
			if (Input.GetTouch (0).phase == TouchPhase.Began) {
				mousePush=true;
				oldPosition=Input.mousePosition ;
			}
			if (Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled) {
				mousePush=false;
			}

			if (mousePush) {
				if (Input.GetTouch (0).phase == TouchPhase.Moved) {

						x += Input.GetAxis ("Mouse X") * xSpeed * 0.02f;
						y -= Input.GetAxis ("Mouse Y") * ySpeed * 0.02f;
						if (s != null) {
							// The offsets are measured from the pointer position saved when the
							// touch began, not from the previous frame.
							s(0,Input.mousePosition.x-oldPosition.x,Input.mousePosition.y-oldPosition.y);
						}

				}

			}
		}
		
		//双手指放大
		if (Input.touchCount > 1) {

			if (Input.GetTouch (0).phase == TouchPhase.Moved || Input.GetTouch (1).phase == TouchPhase.Moved) {

				Vector2 point0 = Input.GetTouch (0).position;
				Vector2 point1 = Input.GetTouch (1).position;
				// Before the first two-finger move both saved points are Vector2.zero, so the
				// first comparison starts from a distance of 0.
				if (isEnlarge (oldPosition1, oldPosition2, point0, point1)) {
						if (s != null) {
							s(1,1f * Time.deltaTime,0);
						}
				} else {
						if (s != null) {
							s(1,-1f * Time.deltaTime,0);
						}
				}
				oldPosition1 = point0;
				oldPosition2=point1;
			}
		}
		
		
	}


	/// <summary>
	/// Compares the distances between the two points before and after the move; equal distances
	/// count as pinching in.
	/// </summary>
	bool isEnlarge(Vector2 oP1,Vector2 oP2,Vector2 nP1,Vector2 nP2){
		//函数传入上一次触摸两点的位置与本次触摸两点的位置计算出用户的手势
		float leng1 = Mathf.Sqrt((oP1.x - oP2.x) * (oP1.x - oP2.x) + (oP1.y - oP2.y) * (oP1.y - oP2.y));
		float leng2 = Mathf.Sqrt((nP1.x - nP2.x) * (nP1.x - nP2.x) + (nP1.y - nP2.y) * (nP1.y - nP2.y));
		if (leng1 < leng2) {
			//放大手势
			return true;
		} else {
			//缩小手势
			return false;
		}


	}


	public string GetTest()
	{
		return "asdfasdfadsf";
	}

	void LateUpdate () {
	}
}
