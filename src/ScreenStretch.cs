/*
 * Empty component whose Start and Update do nothing.
 */
using UnityEngine;

public class ScreenStretch : MonoBehaviour 
{
    void Start () 
    {
        
    }
	
    void Update () 
    {

    }
}
