/*
 * Data-only record for one avatar or photo texture load: target parent object and UITexture with
 * size, progress, readiness and retry flags, error code, and a GameObject plus method name to
 * notify on completion. It has no methods.
 */
using UnityEngine;

public class stAvatarReq {
    public int actionMode;
    public int ACCESS_MODE;
    public bool isMain = false;
    public bool isPhoto = false;
    public bool isRefresh;
    public float delayCheck;
    public bool isDownloading = false;
    public string name;
    public GameObject objParent = null;
    public UITexture uTex = null;
    public float width = 0.0f;
    public float height = 0.0f;
    public bool bReady = false;
    public bool bEnabled = false;
    public bool bDirectUrl = false;
    public int MAN_WOMAN = 0;
    public bool isCompleted = false,
         bBreakProcess = false;
    public int errorCode = 0,
         retryCount = 0;
    // ~ event completed
    public GameObject eventTarget = null;
	public string eventFunc = string.Empty;
}
