/*
 * Stretches an NGUI object's horizontal layout from a fixed work resolution to the actual screen
 * width, leaving y values as they are. init runs in Awake or Start depending on AwakeMode and
 * reads the UIRoot pixel size adjustment to get the screen width in UI units. Depending on
 * m_IsType, it then moves the transform, rescales a TweenPosition's from and to, and rescales a
 * hard-clip panel's clip range. Each x value is mapped through GetPercent to a fraction of the
 * work width and back out against the real width.
 */
using UnityEngine;

public class cModifyResolution : MonoBehaviour {
	public bool AwakeMode;
	public ProcessingType m_IsType;
	public Vector2 WorkResolution = new Vector2(960.0f,640.0f);
	private UIRoot m_Root;
	private float RootValue;
	private float WidthValue;
	private Vector2 PositionPercent;
	private Vector3 ScreenPositionValue;

	void Awake(){
		if(AwakeMode == true) init();
	}
	void Start () {
		if(AwakeMode == false) init();
	}
	void init(){
		m_Root = NGUITools.FindInParents<UIRoot>(gameObject);
		RootValue = m_Root.pixelSizeAdjustment;
		// The screen width converted to UI units; all the x scaling below uses this value.
		WidthValue = Screen.width * RootValue;
		PositionPercent = GetPercent(transform.localPosition.x,transform.localPosition.y);
		if(m_IsType == ProcessingType.OnlyResolutionRevision || m_IsType == ProcessingType.All) Setting();
		if(m_IsType == ProcessingType.OnlyNguiKindsProcessing || m_IsType == ProcessingType.All) NguiSetting();
	}
	Vector2 GetPercent(float x,float y){
		float valueX,valueY;
		valueX = valueY = 0f;
		// Turns a centre-origin coordinate into a 0 to 1 fraction; with a work width of 960, x 240
		// gives 0.75.
		valueX = x  / WorkResolution.x + 0.5f;
		valueY = y  / WorkResolution.y + 0.5f;;
		return new Vector2(valueX,valueY);
	}
	void Setting(){
		ScreenPositionValue = new Vector3(WidthValue * PositionPercent.x,WorkResolution.y * PositionPercent.y, transform.localPosition.z);
		// The net effect is x * WidthValue / work width, with y unchanged; for example, a width of
		// 1136 turns x 240 into 0.75*1136 - 568 = 284.
		transform.localPosition = new Vector3(ScreenPositionValue.x - WidthValue * 0.5f,ScreenPositionValue.y - WorkResolution.y * 0.5f,ScreenPositionValue.z);
	}
	void NguiSetting(){
		//tweenPosition 참조용
		if(GetComponent<TweenPosition>() != null) {
			TweenPosition value = GetComponent<TweenPosition>();
			Vector2 percentValue = GetPercent(value.to.x,value.to.y);
			Vector3 screenValue = new Vector3(WidthValue * percentValue.x,Screen.height * percentValue.y, value.to.z);
			Vector2 resultValue = new Vector2(screenValue.x - WidthValue * 0.5f,screenValue.y - Screen.height * 0.5f);
			// Only the x result is kept; the y computed from Screen.height is discarded and the
			// tween's y stays as it was.
			value.to = new Vector3(resultValue.x,value.to.y,value.to.z);
			
			percentValue = GetPercent(value.from.x,value.from.y);
			screenValue = new Vector3(WidthValue * percentValue.x,Screen.height * percentValue.y, value.from.z);
			resultValue = new Vector2(screenValue.x - WidthValue * 0.5f,screenValue.y - Screen.height * 0.5f);
			value.from = new Vector3(resultValue.x,value.from.y, value.from.z);
		}
		if(GetComponent<UIPanel>() != null && GetComponent<UIPanel>().clipping == UIDrawCall.Clipping.HardClip){
			UIPanel value = GetComponent<UIPanel>();
			Vector2 percentValue = GetPercent(value.clipRange.x,value.clipRange.y);
			Vector2 screenValue = new Vector3(WidthValue * percentValue.x,Screen.height * percentValue.y);
			Vector2 resultValue = new Vector2(screenValue.x - WidthValue * 0.5f,screenValue.y - Screen.height * 0.5f);
	
			Vector2 percentValue1 = GetPercent(value.clipRange.z,value.clipRange.y);
			Vector2 screenValue1 = new Vector3(WidthValue * percentValue1.x,Screen.height * percentValue1.y);
			Vector2 resultValue1 = new Vector2(screenValue1.x - WidthValue * 0.5f,screenValue1.y - Screen.height * 0.5f);
			// The clip centre x and the clip width z are both scaled by the same ratio, so the
			// clipped area keeps its relative place and share of the width.
			value.clipRange = new Vector4(resultValue.x,value.clipRange.y,resultValue1.x,value.clipRange.w);
		}
	}
}
