using UnityEngine;
using System;
using System.Collections;

public class webSMSSignup : MonoBehaviour
{
    public static webSMSSignup Instance;

    void Awake()
    {
        Instance = this;
    }

    public void Get_SMSMessage()
    {
        StartCoroutine(OnSMSMessageCallback());
    }

    /// <summary>
    /// Fetches the sign-up SMS template for the current language into gPTBuffer.SMS_for_Signup,
    /// where PANRegister fills in the ID, password and e-mail. A failure keeps the old template.
    /// </summary>
    public IEnumerator OnSMSMessageCallback()
    {
        string url = string.Format(webServerSet.Instance.Get_Url(WEBURL.REQ_SMS_SIGNUP) + "?gcode={0}&lang={1}",
                                   gPTBuffer.GetGameCode(), (int)gPTBuffer.curLanguage);
        Debug.Log(url);

        WWW www = new WWW(url);
        yield return www;

        if (www.error != null)
        {
            Debug.Log("OnSMSMessageCallback : www.error != null");
            Debug.Log(www.error);
            yield break;
        }

        string[] stringsplit1 = new string[] { "<body>", "</body>", "<BODY>", "</BODY>" };
        string[] token = www.text.Split(stringsplit1, StringSplitOptions.RemoveEmptyEntries);
        if (token.Length > 1)
        {
            gPTBuffer.SMS_for_Signup = token[1].Trim();
        }
    }
}
