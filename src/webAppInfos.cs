using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class webAppInfos : MonoBehaviour
{
    public static webAppInfos Instance;

    // One entry per app the server lists; ServerSetProcess.connectAppDownload picks this game's.
    public static List<APP_STATE> appList = new List<APP_STATE>();

    public bool bStart = false;
    public bool bEnd = false;

    void Awake()
    {
        Instance = this;
    }

    public void Get_AppInfosCheck()
    {
        StartCoroutine(OnAppInfosCallback());
    }

    /// <summary>
    /// The reply body holds one app per line as "game code|store address". A failed request
    /// leaves the list as it was; bEnd is set on every path, as in webVersion.
    /// </summary>
    public IEnumerator OnAppInfosCallback()
    {
        bStart = true;

        string url = string.Format(webServerSet.Instance.Get_Url(WEBURL.REQ_APP_INFOS) + "?gcode={0}", gPTBuffer.GetGameCode());
        Debug.Log(url);

        WWW www = new WWW(url);
        yield return www;

        if (www.error != null)
        {
            Debug.Log("OnAppInfosCallback : www.error != null");
            Debug.Log(www.error);
            ServerSetProcess.Instance.SetFailAppInfos();
        }
        else
        {
            string[] stringsplit1 = new string[] { "<body>", "</body>", "<BODY>", "</BODY>" };
            string[] token = www.text.Split(stringsplit1, StringSplitOptions.RemoveEmptyEntries);

            if (token.Length > 1)
            {
                appList.Clear();
                string[] lines = token[1].Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < lines.Length; i++)
                {
                    string[] field = lines[i].Split('|');
                    if (field.Length < 2)
                        continue;

                    APP_STATE app = new APP_STATE();
                    app.szGameCode = field[0].Trim();
                    app.szAndroidUrl = field[1].Trim();
                    appList.Add(app);
                }
            }
        }

        bEnd = true;
    }
}
