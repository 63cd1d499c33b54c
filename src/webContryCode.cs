using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// The country of the player's address (WEBURL.REQ_GET_CONTRYCODE), kept in gPTBuffer.countryCode:
/// the cash rules and the "buy cash" path depend on whether it is the home country.
/// </summary>
public class webContryCode : MonoBehaviour
{
    public static webContryCode Instance;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// When the code is known, okFunc is sent to target, otherwise failFunc. With bShowLoading the
    /// loading overlay covers the wait.
    /// </summary>
    public void Get_ContryCode(GameObject target, string okFunc, string failFunc, string szIp, bool bShowLoading)
    {
        StartCoroutine(OnContryCodeCallback(target, okFunc, failFunc, szIp, bShowLoading));
    }

    /// <summary>
    /// The reply body is the country's two-letter code, e.g. "ID".
    /// </summary>
    IEnumerator OnContryCodeCallback(GameObject target, string okFunc, string failFunc, string szIp, bool bShowLoading)
    {
        if (bShowLoading)
            PANLoading.Instance.EnableShow(LOADING_TYPE.LOADING, true);

        string url = string.Format(webServerSet.Instance.Get_Url(WEBURL.REQ_GET_CONTRYCODE) + "?ip={0}&gcode={1}",
                                   WWW.EscapeURL(szIp), gPTBuffer.GetGameCode());

        WWW www = new WWW(url);
        yield return www;

        if (bShowLoading)
            PANLoading.Instance.EnableWindow(false);

        string szCode = string.Empty;
        if (www.error != null)
        {
            Debug.Log("OnContryCodeCallback : " + www.error);
        }
        else
        {
            string[] stringsplit1 = new string[] { "<body>", "</body>", "<BODY>", "</BODY>" };
            string[] token = www.text.Split(stringsplit1, StringSplitOptions.RemoveEmptyEntries);
            if (token.Length > 1)
                szCode = token[1].Trim();
        }

        if (szCode.Length == 2)
        {
            gPTBuffer.countryCode = szCode;
            target.SendMessage(okFunc);
        }
        else
        {
            target.SendMessage(failFunc);
        }
    }
}
