/*
 * Holds a work resolution and a second resolution; Start is empty.
 */
using UnityEngine;

public class cModifyScale : MonoBehaviour {
	public Vector2 WorkResolution = new Vector2(960.0f,640.0f);
	Vector2 ipadResolution = new Vector2(1024.0f,768.0f);
	void Start () {

	}
}
