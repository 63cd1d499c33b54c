/*
 * Fetches a localized invite text from the web server on a coroutine and leaves it in public
 * fields for polling: Get_InviteMsg records the kind and starts the request, and the coroutine
 * raises the flags around the wait.
 */
using UnityEngine;
using System;
using System.Collections;

public class webInviteMsg : MonoBehaviour
{
    public static webInviteMsg Instance;

    public bool msgStart = false;
    public bool msgEnd = false;
    public int getMsgOK = 0;
    public WEB_MSG _eMsg = WEB_MSG.SMS;
    public string szSuccessMsg = string.Empty;

    void Awake()
    {
        Instance = this;
    }

    public void Get_InviteMsg(WEB_MSG eMsg)
    {
        _eMsg = eMsg;
        StartCoroutine(OnInviteMsgCallback());
    }

    /// <summary>
    /// Fetches the invite text of the kind in _eMsg (SMS, e-mail "title|body", or Facebook) for the
    /// current language. ServerSetProcess polls msgStart and msgEnd and reads szSuccessMsg.
    /// </summary>
    public IEnumerator OnInviteMsgCallback()
    {
        msgStart = true;

        string url = string.Format(webServerSet.Instance.Get_Url(WEBURL.REQ_INVITE_MSG) + "?gcode={0}&type={1}&lang={2}",
                                   gPTBuffer.GetGameCode(), (int)_eMsg, (int)gPTBuffer.curLanguage);
        Debug.Log(url);

        WWW www = new WWW(url);
        yield return www;

        // Reset after the wait, so it stays 0 on an error or on a reply without a body section.
        getMsgOK = 0;
        if (www.error != null)
        {
            Debug.Log("OnInviteMsgCallback : www.error != null");
            Debug.Log(www.error);
        }
        else
        {
            string[] stringsplit1 = new string[] { "<body>", "</body>", "<BODY>", "</BODY>" };
            string[] token = www.text.Split(stringsplit1, StringSplitOptions.RemoveEmptyEntries);
            // "<html><body>text</body></html>" splits into "<html>", "text", "</html>", so
            // token[1] is the body; otherwise szSuccessMsg keeps its last value.
            if (token.Length > 1)
            {
                szSuccessMsg = token[1].Trim();
                getMsgOK = 1;
            }
        }

        // Set on every path, so the poller always sees the end.
        msgEnd = true;
    }
}
