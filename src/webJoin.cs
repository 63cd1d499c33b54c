using UnityEngine;
using System;
using System.Collections;

public class webJoin : MonoBehaviour
{
    public static webJoin Instance;

    public bool JoinStart = false;
    public bool JoinEnd = false;
    public int JoinOK = 0;
    public int JoinResult = 0;

    void Awake()
    {
        Instance = this;
    }

    public void Req_Join(string id, string pwd, string email)
    {
        StartCoroutine(OnJoinCallback(id, pwd, email));
    }

    /// <summary>
    /// Sends a new account to the register address. The reply body is the result code: 0 registered,
    /// 99 or 100-109 a refusal (LTEXTMSGIDX.REGISTER_MSG_REGRESULT_n says which). PANRegister polls
    /// JoinStart and JoinEnd; JoinOK is 1 once a code was read, and JoinResult holds it.
    /// </summary>
    public IEnumerator OnJoinCallback(string id, string pwd, string email)
    {
        JoinStart = true;

        string url = string.Format(webServerSet.Instance.Get_Url(WEBURL.REQ_REGISTER) + "?userid={0}&userpw={1}&email={2}&gcode={3}",
                                   WWW.EscapeURL(id), WWW.EscapeURL(pwd), WWW.EscapeURL(email), gPTBuffer.GetGameCode());
        Debug.Log(url);

        WWW www = new WWW(url);
        yield return www;

        JoinOK = 0;
        if (www.error != null)
        {
            Debug.Log("OnJoinCallback : www.error != null");
            Debug.Log(www.error);
        }
        else
        {
            string[] stringsplit1 = new string[] { "<body>", "</body>", "<BODY>", "</BODY>" };
            string[] token = www.text.Split(stringsplit1, StringSplitOptions.RemoveEmptyEntries);
            if (token.Length > 1 && int.TryParse(token[1].Trim(), out JoinResult))
            {
                JoinOK = 1;
            }
        }

        JoinEnd = true;
    }
}
