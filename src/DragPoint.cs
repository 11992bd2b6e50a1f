/*
 * While mouse button 0 is held, makes the object follow the pointer in the camera's plane. It
 * snaps to the pointer on press and keeps z at 0.
 */
using UnityEngine;

public class DragPoint : MonoBehaviour {
	private Vector3 screenPoint;
	private Vector3 offset;
	private int count;

	void Start () {
	}
	
	void Update () {
		if (Input.GetMouseButtonDown(0)) {
			screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
			transform.position = Camera.main.ScreenToWorldPoint (new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
			// A count above zero marks a drag in progress until the button is released.
			count ++;
		}
		if(count > 0){
			Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
			Vector3 curPosition =  Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;
			transform.position = new Vector3 (curPosition.x,curPosition.y,0);
		}
		if (Input.GetMouseButtonUp(0)) {
			count =0;
		}
	}


	/// <summary>
	/// Places the object at the pointer shifted by xval and yval screen pixels; for example, (0,
	/// 50) puts it 50 pixels above the pointer. Unlike Update, this keeps its screen depth rather
	/// than setting z to 0.
	/// </summary>
	public void ResetDrag(int xval,int yval){
		screenPoint = Camera.main.WorldToScreenPoint(new Vector3(gameObject.transform.position.x,transform.position.y, transform.position.z));
		transform.position = Camera.main.ScreenToWorldPoint (new Vector3(Input.mousePosition.x + xval, Input.mousePosition.y + yval, screenPoint.z));
	}
}
