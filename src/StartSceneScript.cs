/*
 * Holds Unity components for start-up web checks and two small persistent helpers. webServerSet
 * fetches a pipe-separated server-state reply, keeps its URL fields in the shared static urlList,
 * and runs a 30-second watchdog in Update while a request is pending. webVersion builds its
 * version-check URL from that list, so the state reply must be parsed before Get_VersionCheck
 * runs. Other helpers fetch a URL, read a JSON key, or pull a value out of an HTML body, then pass
 * the result to a DelegateReturn callback. DonDestoryObj and MousePointer keep their objects alive
 * across scene loads.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;

public class webServerSet : MonoBehaviour
{
    public static webServerSet Instance;

    /// <summary>
    /// Progress flags for OnStateCallback: serverSetStart is raised when the request starts, and
    /// serverSetEnd is raised on every path once the reply arrives; getStateOK is 1 only for a
    /// well-formed reply.
    /// </summary>
    public bool serverSetStart = false;
    public bool serverSetEnd = false;
    public int getStateOK = 0;
    public int serverState = 1;
    public string serverMsg = string.Empty;

    /// <summary>
    /// timeout works only as an on/off switch for the watchdog in Update; its value is never
    /// compared, and the limit is a fixed 30 seconds of pasttime.
    /// </summary>
    public float timeout = 0f;
    public float pasttime = 0f;

	/// <summary>
	/// Static, so it outlives scenes and instances; it holds the reply fields from index 2 on, in
	/// order, and Get_Url reads it by enum value.
	/// </summary>
	public static List<string> urlList = new List<string>();

	/// <summary>
	/// Static, so only the first webServerSet Start across scene loads sends the state request.
	/// </summary>
	public static int runCount = 0;

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        if (runCount == 0)
        {
            Get_ServerState(QA_ACK.YES);
        }

        runCount++;
    }



    public delegate void DelegateSetWWW(WWW www);
    public delegate void DelegateReturn(bool bIsSuccess, string strReturn);

    public IEnumerator StartDownloadURL(string strFullPathURL, DelegateSetWWW FuncSetWWW, DelegateReturn returnFunc)
    {
        string url = strFullPathURL;
        Debug.Log(url);

        Dictionary<string, string> headers = new Dictionary<string, string>();
        headers.Add("User-Agent", "UnityPlayer/4.6.3f1 (http://unity3d.com)");

        byte[] postData = null;

        WWW www = new WWW(url, postData, headers);
        if (FuncSetWWW != null)
        {
            // The caller gets the WWW before the yield, so it can watch or keep the request while
            // it is in flight.
            FuncSetWWW(www);
        }
        yield return www;

        bool bSuccess = false;
        if (www.error != null)
        {
            Debug.Log("OnStateCallback : www.error != null");
            Debug.Log(www.error);
            returnFunc(bSuccess, www.error);
        }
        else
        {
            Debug.Log(www.text);
            bSuccess = true;
            returnFunc(bSuccess, www.text);
        }
    }
    
    /// <summary>
    /// Parses the reply as JSON, reads "jsonrtn0", strips CR/LF and returns the part before the
    /// first '|'; for {"jsonrtn0":"abc|def"} the callback gets (true, "abc").
    /// </summary>
    public IEnumerator GetFBkey_json(string strURL, DelegateReturn returnFunc)
    {
        string url = strURL;
        Debug.Log("[WebServerSet] GetFBkey_json(), url " + url);

        Dictionary<string, string> headers = new Dictionary<string, string>();
        headers.Add("User-Agent", "UnityPlayer/4.6.3f1 (http://unity3d.com)");

        byte[] postData = null;

        WWW www = new WWW(url, postData, headers);
        yield return www;

        bool bSuccess = false;
        if (www.error != null)
        {
            Debug.Log(" OnStateCallback : www.error != null");
            Debug.Log(www.error);
            returnFunc(bSuccess, www.error);
        }
        else
        {
            // If parsing or the "jsonrtn0" lookup throws, returnFunc is told of the failure.
            try
            {
                bSuccess = true;
                
                JsonData jsonPlayer = JsonMapper.ToObject(www.text);
                
                Debug.Log("OnStateCallback : www.OK");
                Debug.Log(www.text);
                string result = www.text;
                Debug.Log(result);

                result = jsonPlayer["jsonrtn0"].ToString();

                string szMsg1 = string.Empty;
                string szMsg2 = string.Empty;

                szMsg1 = result.Replace("\n", string.Empty);
                szMsg2 = szMsg1.Replace("\r", string.Empty);

                string[] token = szMsg2.Split('|');

                returnFunc(bSuccess, token[0]);
            }
            catch { returnFunc(false, www.text); }
        }
    }

    /// <summary>
    /// Returns the text between "('" and "')" inside the body. For
    /// "&lt;html&gt;&lt;body&gt;cb('KEY')&lt;/body&gt;&lt;/html&gt;", the body split gives
    /// ["&lt;html&gt;","cb('KEY')","&lt;/html&gt;"], then the quote split gives ["cb","KEY"], so
    /// "KEY" is passed on.
    /// </summary>
    public IEnumerator AuthFB(string strURL, DelegateReturn returnFunc)
    {
        string url = strURL;
        Debug.Log(url);

        Dictionary<string, string> headers = new Dictionary<string, string>();
        headers.Add("User-Agent", "UnityPlayer/4.6.3f1 (http://unity3d.com)");

        byte[] postData = null;

        WWW www = new WWW(url, postData, headers);
        yield return www;

        bool bSuccess = false;
        if (www.error != null)
        {
            Debug.Log(" OnStateCallback : www.error != null");
            Debug.Log(www.error);
            returnFunc(bSuccess, www.error);
        }
        else
        {
            bSuccess = true;
            Debug.Log("OnStateCallback : www.OK");
            Debug.Log(www.text);
            string result = www.text;
            Debug.Log(result);

            string[] stringsplit1 = new string[] { "<body>", "</body>", "<BODY>", "</BODY>" };
            string[] token1 = result.Split(stringsplit1, StringSplitOptions.RemoveEmptyEntries);
            result = token1[1];

            string[] stringsplit2 = new string[] { "('", "')" };
            string[] token2 = result.Split(stringsplit2, StringSplitOptions.RemoveEmptyEntries);
            result = token2[1];

            returnFunc(bSuccess, result);
        }
    }



    void Update()
    {
        // After about 30 seconds without a reply, it closes the loading panel, shows the
        // cannot-join message with a QUIT action, and disarms itself by zeroing both fields.
        if (timeout != 0 && pasttime > 30)
        {
            PANLoading.Instance.EnableWindow(false);
            PANMsgBox.Instance.Set_NetMsg(MSG_TYPE.QUIT);
            PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_CANTJOIN_SVR));

            timeout = 0f;
            pasttime = 0f;
        }
        else if (timeout != 0 && pasttime < 30)
        {
            pasttime += Time.smoothDeltaTime;
        }
    }

    /// <summary>
    /// Index 0 of the enum maps to the third reply field. With urlList [urlA, urlB], value 1
    /// returns urlB, and value 2 returns string.Empty because Count 2 is below 3.
    /// </summary>
    public string Get_Url(WEBURL eUrl)
    {
		if (urlList.Count < ((int)eUrl + 1))
			return string.Empty;
		
		return urlList[(int)eUrl];
    }

    public void Get_ServerState(QA_ACK ack)
    {
        // When offline, no request is sent; the reconnect panel gets this method as its
        // acknowledgement callback, so the check can be retried from there.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            PANEL_QAReconnect.Instance.EnableWindow(true, new PANEL_QAReconnect.OnQA_Ack(Get_ServerState));
            PANLoading.Instance.EnableWindow(false);

            return;
        }

        PANLoading.Instance.EnableShow(LOADING_TYPE.CONNECTING, true);
        // A nonzero value arms the watchdog in Update; OnStateCallback zeroes it once the reply
        // arrives.
        timeout = gPTBuffer.connectionTimeout;
        StartCoroutine(OnStateCallback());

    }

    public IEnumerator OnStateCallback()
    {
        serverSetStart = true;

        string url = string.Format("https://mobiconfig.example/?debug=" + gPTBuffer.ConnectionTarget + "");

        Debug.Log(url);

        WWW www = new WWW(url);
        yield return www;

        // The reply arrived, so the watchdog is stopped before the result is judged.
        timeout = 0f;
        pasttime = 0f;

        if (www.error != null)
        {
            Debug.Log("OnStateCallback : www.error != null");
            Debug.Log(www.error);
            getStateOK = 0;
        }
        else
        {
            Debug.Log("OnStateCallback : www.OK");
            Debug.Log(www.text);
            string result = www.text;
            Debug.Log(result);

            string[] stringsplit1 = new string[] { "<body>", "</body>", "<BODY>", "</BODY>" };
            string[] token1 = result.Split(stringsplit1, StringSplitOptions.RemoveEmptyEntries);
            // RemoveEmptyEntries drops the blank pieces. "<html><body>X</body></html>" gives
            // ["<html>", "X", "</html>"], so index 1 is the body text. Without it the reply fails.
            result = token1.Length > 1 ? token1[1] : string.Empty;

            string szMsg1 = string.Empty;
            string szMsg2 = string.Empty;

            szMsg1 = result.Replace("\n", string.Empty);
            szMsg2 = szMsg1.Replace("\r", string.Empty);

            // Example: body "1|notice|urlA|urlB" gives serverState 1, serverMsg "notice" and
            // urlList [urlA, urlB].
            string[] token = szMsg2.Split('|');

            int nCode = 100;
            if (token.Length > 0)
            {
                // The reply is accepted only when the first field is a single digit, code 48..57.
                // Otherwise getStateOK stays 0 and nothing else is updated.
                nCode = token[0].Length == 1 ? token[0][0] : 100;
            }

            if (nCode >= 48 && nCode <= 57)
            {
                if (token.Length > 1)
                {
					// token[0] has already been checked to be one digit, so serverState lies in
					// 0..9.
					this.serverState = int.Parse(token[0]);
                    this.serverMsg = token[1];

                    // The list is rebuilt only on an accepted reply; failed replies leave the
                    // previous URLs in place.
                    urlList.Clear();
                    for (int i = 2; i < token.Length; i++)
                    {
                        urlList.Add(token[i]);
                    }
                    getStateOK = 1;
                }
                else
                {
                    Debug.Log("OnStateCallback : www.error");

                    getStateOK = 0;
                    Debug.Log("web error");
                }
            }
            else
            {
                Debug.Log("OnStateCallback : www.error");

                getStateOK = 0;
                Debug.Log("web error");
            }
        }

        serverSetEnd = true;
    }
}

public class webVersion : MonoBehaviour
{
    public static webVersion Instance;

    public bool versionStart = false;
    public bool versionEnd = false;
    public int getVersionOK = 0;
    public string versionConfirm = string.Empty;


    public float timeout = 0f;
    public float pasttime = 0f;

   
    void Awake()
    {
        Instance = this;
    }

    void Update()
    {
        // Same 30-second watchdog as in webServerSet, but on expiry it only shows the message and
        // does not close the loading panel.
        if (timeout != 0 && pasttime > 30)
        {
            PANMsgBox.Instance.Set_NetMsg(MSG_TYPE.QUIT);
            PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_CANTJOIN_SVR));
            timeout = 0f;
            pasttime = 0f;
        }
        else if (timeout != 0 && pasttime < 30)
        {
            pasttime += Time.smoothDeltaTime;
        }
    }

    public void Get_VersionCheck()
    {

        timeout = gPTBuffer.connectionTimeout;
        StartCoroutine(OnVersionCallback());
    }

    public IEnumerator OnVersionCallback()
    {
        versionStart = true;

        // The version string is "S", the game code, a dot, then thisVer.
        string szVersion = "S" + gPTBuffer.GetGameCode() + "." + gPTBuffer.thisVer;
        string platform = string.Empty;

        // The first matching check sets the platform label, so a build that passes more than one
        // check is reported as the earlier one.
        if (gPTBuffer.isPlatformAndroid())
        {
            platform = "ANDROID";
        }
        else if (gPTBuffer.isPlatformIOS())
        {
            platform = "IOS";
        }
        else if (gPTBuffer.isPlatformFBWeb())
        {
            platform = "FACEBOOK";
        }
        else if (gPTBuffer.isPlatformWeb())
        {
            platform = "WEB";
        }
        else if (Application.platform == RuntimePlatform.WindowsEditor ||
                 Application.platform == RuntimePlatform.WindowsPlayer)
        {
            platform = "PC";
        }
        else
        {
            platform = "ETC";
        }
		
		// The base address comes from the URL list filled by webServerSet; if that entry is
		// absent, Get_Url gives an empty string and the URL starts with the query. Only partnerID
		// is URL-escaped.
		string url = string.Format(webServerSet.Instance.Get_Url(WEBURL.REQ_CHECK_VERSION) + "?gcode={0}&gversion={1}&device={2}&provideid={3}",
                                              gPTBuffer.GetGameCode(), szVersion, platform, WWW.EscapeURL(gPTBuffer.partnerID));
		
        Debug.Log(url);

        WWW www = new WWW(url);
        yield return www;

        timeout = 0f;
        pasttime = 0f;

        if (www.error != null)
        {
            Debug.Log("OnVersionCallback : www.error != null");
            Debug.Log(www.error);

            getVersionOK = 0;
        }
        else
        {
            Debug.Log(www.text);
            string result = www.text;

            string szMsg1 = string.Empty;
            string szMsg2 = string.Empty;
            string szMsg3 = string.Empty;
            // Tabs, CR and LF are removed before splitting, and the body piece is then trimmed, so
            // whitespace around the answer does not matter.
            szMsg1 = result.Replace("\n", string.Empty);
            szMsg2 = szMsg1.Replace("\r", string.Empty);
            szMsg3 = szMsg2.Replace("\t", string.Empty);

            string[] stringsplit1 = new string[] { "<body>", "</body>", "<BODY>", "</BODY>" };
            string[] token = szMsg3.Split(stringsplit1, StringSplitOptions.RemoveEmptyEntries);

            if (token.Length > 1)
            {
                string szMsg = token[1].Trim();
                // versionConfirm keeps the body text even when it is not accepted; only "Y" or "N"
                // sets getVersionOK to 1.
                versionConfirm = szMsg;
                Debug.Log(szMsg);
                if (versionConfirm.Equals("Y") || versionConfirm.Equals("N"))
                {
                    getVersionOK = 1;
                }
                else
                {
                    getVersionOK = 0;
                }

            }
            else
            {
                getVersionOK = 0;
                Debug.Log("web error");
            }
        }

        versionEnd = true;
    }
}

public class DonDestoryObj : MonoBehaviour
{
    public UILabel ultest;

    void Start()
    {
        // The object and its label survive scene loads, and the label shows thisVer once, at
        // start.
        DontDestroyOnLoad(this.gameObject);
        ultest.text = "ThisVer : " + gPTBuffer.thisVer;
    }
    void Update()
    {

    }
}

public class MousePointer : MonoBehaviour
{
    public Camera screencamera;
    void Start()
    {
        DontDestroyOnLoad(this.gameObject);
        // Start leaves the object inactive with the system cursor visible; Update runs only after
        // other code reactivates it.
        Screen.showCursor = false;
        this.gameObject.SetActive(true);
        this.gameObject.SetActive(false);
        Screen.showCursor = true;
    }
    void Update()
    {
        if (screencamera != null)
        {
            // The object is moved to the mouse's screen position converted by screencamera, with
            // depth -1 passed as z.
            gameObject.transform.position =
            screencamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, -1f));
        }
        else
        {
            // The camera is looked up by name whenever the field is null, so the pointer starts
            // following from the next frame.
            screencamera = GameObject.Find("Mouse_Camera").GetComponent<Camera>();
        }

    }
}
