using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// The web shop's cash balance of an account (WEBURL.REQ_USER_ONCASH), read by the top bar.
/// </summary>
public class webShop : MonoBehaviour
{
    public static webShop Instance;

    public bool oncashStart = false;
    public bool oncashEnd = false;
    public int getOnCashOK = 0;
    public long OnCash = 0;

    public string userID = string.Empty;
    public string sessionID = string.Empty;

    void Awake()
    {
        Instance = this;
    }

    public void Get_OnCash()
    {
        StartCoroutine(OnCashCallback());
    }

    /// <summary>
    /// Asks for the balance of userID with the login's sessionID. The reply body is "0|balance",
    /// or "code|message" when refused. getOnCashOK is 1 when OnCash holds the balance read, else 0;
    /// oncashEnd is set on every path, as in webVersion.
    /// </summary>
    public IEnumerator OnCashCallback()
    {
        oncashStart = true;
        getOnCashOK = 0;

        string url = string.Format(webServerSet.Instance.Get_Url(WEBURL.REQ_USER_ONCASH) + "?userid={0}&sid={1}&gcode={2}",
                                   WWW.EscapeURL(userID), WWW.EscapeURL(sessionID), gPTBuffer.GetGameCode());

        WWW www = new WWW(url);
        yield return www;

        if (www.error != null)
        {
            Debug.Log("OnCashCallback : " + www.error);
        }
        else
        {
            string[] stringsplit1 = new string[] { "<body>", "</body>", "<BODY>", "</BODY>" };
            string[] token = www.text.Split(stringsplit1, StringSplitOptions.RemoveEmptyEntries);
            string[] field = (token.Length > 1 ? token[1] : www.text).Trim().Split('|');
            long lCash;
            if (field.Length > 1 && field[0].Equals("0") && long.TryParse(field[1], out lCash))
            {
                OnCash = lCash;
                getOnCashOK = 1;
            }
            else
            {
                Debug.Log("OnCashCallback : " + www.text);
            }
        }

        oncashEnd = true;
    }
}
