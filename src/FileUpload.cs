/*
 * Exposes a static Instance set in Awake; fnFileUpload returns string.Empty for any input.
 */
using UnityEngine;
using System.Security.Cryptography.X509Certificates;

public class FileUpload : MonoBehaviour {

	public static FileUpload Instance;
	
	void Awake()
	{
		Instance = this;	
	}

	public string fnFileUpload(string filePathName, string ftpUrl, int port, string remote) {
		string sReturn = string.Empty;
		
		return sReturn;
	}
}
