/*
 * A UI behaviour with button handlers, setup and helper methods, each of which has an empty body
 * except Open, which returns a constant.
 */
using UnityEngine;

public class temp_alert_move : MonoBehaviour {

	//-----------------------------------------------
	public bool Open() {

		// Open always reports false, so a caller that acts only on true never proceeds from it.
		return false;
	}

	//-----------------------------------------------
	private void GetPromotionCode() {
	}

	//-----------------------------------------------
	private void FinishVIPEvent() {
	}

	//-----------------------------------------------
	public void OnClick_MoveData() {
	}

	//-----------------------------------------------
	public void OnClick_Copy() {
	}

	//-----------------------------------------------
	public void OnClick_Market() {
	}

	//-----------------------------------------------
	public void OnClick_MoveSuccess() {
	}

	//-----------------------------------------------
	public void OnClick_MoveFail() {
	}

	//-----------------------------------------------
	public void ChagneButton() {
	}

	//-----------------------------------------------
	public void Init() {
	}
}
