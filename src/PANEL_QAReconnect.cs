using UnityEngine;

/// <summary>
/// The "no network, try again?" dialog. Yes hands QA_ACK.YES to the callback, which retries;
/// No quits the app.
/// </summary>
public class PANEL_QAReconnect : MonoBehaviour
{
	public delegate void OnQA_Ack(QA_ACK ack);

	public static PANEL_QAReconnect Instance;

	public GameObject goWindow;

	private OnQA_Ack _onAck;

	void Awake()
	{
		Instance = this;
	}

	public void EnableWindow(bool bEnable, OnQA_Ack onAck)
	{
		_onAck = onAck;
		goWindow.SetActive(bEnable);
	}

	void OnYes()
	{
		OnQA_Ack onAck = _onAck;
		EnableWindow(false, null);
		if (onAck != null)
			onAck(QA_ACK.YES);
	}

	void OnNo()
	{
		EnableWindow(false, null);
		gPTBuffer.GameExit();
	}
}
