/*
 * Static helpers with no shared state. They copy float arrays and convert Quaternion, Vector3 and
 * Color to and from float arrays in component order (x, y, z, w and r, g, b, a). They also set
 * some components of a Transform's local position or scale while keeping the rest, and pull tagged
 * values out of strings such as #N:Ann#P:010.
 */
using System;
using UnityEngine;
using System.Security.Cryptography;

public class LogicHelper
{
    public LogicHelper()
    {
    }

    #region ---- Float Array ----
    /// <summary>
    /// Returns a new array holding the first size elements, or null for a null array or a size of
    /// 0; size must not exceed fArray.Length.
    /// </summary>
    public static float[] CopyToFloatArray( float[] fArray, int size )
    {
        if( fArray == null || size == 0 )																	// ===>
        {
            return null;
        }
    	
        float[]					fReturn	= new float[size];
        
        for( int i = 0; i < size; i++ )
        {
        	fReturn[i]	= fArray[i] ;
        }
        
        return fReturn;
    }
    
    /// <summary>
    /// Copies into an existing array and does nothing if either array is null or shorter than size,
    /// or if size is 0.
    /// </summary>
    public static void CopyToFloatArray( float[] sArray, float[] dArray, int size )
    {
        if( sArray == null || dArray == null || size == 0 )													// ===>
        {
            return ;
        }
    	
        if( sArray.Length < size || dArray.Length < size )													// ===>
        {
            return ;
        }
        
        for( int i = 0; i < size; i++ )
        {
        	dArray[i]	= sArray[i] ;
        }
    }
    
    public static float[] ConvertToFloatArray( Quaternion q )
    {
    	float[] 	fArray	= new float[4];
    	
    	fArray[0]	= q.x;
    	fArray[1]	= q.y;
    	fArray[2]	= q.z;
    	fArray[3]	= q.w;
    	
    	return fArray;
    }
    
	/// <summary>
	/// The fill-in overloads leave fArray untouched when it is null or too short, instead of
	/// throwing.
	/// </summary>
	public static void ConvertToFloatArray( Quaternion q, float[] fArray )
	{
		if( fArray == null )																				// ===>
		{
			return;
		}
		
		if( fArray.Length < 4 )																			// ===>
		{
			return;
		}
		
    	fArray[0]	= q.x;
    	fArray[1]	= q.y;
    	fArray[2]	= q.z;
    	fArray[3]	= q.w;
	}
	
    public static float[] ConvertToFloatArray( Vector3 v3 )
    {
    	float[] 	fArray	= new float[3];
    	
    	fArray[0]	= v3.x;
    	fArray[1]	= v3.y;
    	fArray[2]	= v3.z;
    	
    	return fArray;
    }
    
	public static void ConvertToFloatArray( Vector3 v3, float[] fArray )
	{
		if( fArray == null )																				// ===>
		{
			return;
		}
		
		if( fArray.Length < 3 )																			// ===>
		{
			return;
		}
		
    	fArray[0]	= v3.x;
    	fArray[1]	= v3.y;
    	fArray[2]	= v3.z;
	}
    
    public static float[] ConvertToFloatArray( Color col )
    {
    	float[] 	fArray	= new float[4];
    	
    	fArray[0]	= col.r;
    	fArray[1]	= col.g;
    	fArray[2]	= col.b;
    	fArray[3]	= col.a;
    	
    	return fArray;
    }
    
	public static void ConvertToFloatArray( Color col, float[] fArray )
	{
		if( fArray == null )																			// ===>
		{
			return;
		}
		
		if( fArray.Length < 4 )																			// ===>
		{
			return;
		}
		
    	fArray[0]	= col.r;
    	fArray[1]	= col.g;
    	fArray[2]	= col.b;
    	fArray[3]	= col.a;
	}
	#endregion
	
	#region ---- Float -> Obj
	/// <summary>
	/// The reverse conversions read indices 0 to 3 (0 to 2 for Vector3) without checks, so the
	/// array must be long enough; the quaternion is built as given, not normalized.
	/// </summary>
	public static Quaternion ConvertToQuaternion( float[] fArray )
	{
    	return new Quaternion( 	fArray[0], fArray[1], fArray[2], fArray[3] );
	}
	
	public static Vector3 ConvertToVector3( float[] fArray )
	{
    	return new Vector3( fArray[0], fArray[1], fArray[2] );
	}
	
	public static Color ConvertToColor( float[] fArray )
	{
    	return new Color( fArray[0], fArray[1], fArray[2], fArray[3] );
	}
	#endregion
	
	#region ---- Obj Set ---
	/// <summary>
	/// Only x and y change; the z of the scale, or of the position in the next method, is kept.
	/// </summary>
	public static void SetXYtoLocalScale( Transform tm, float x, float y )
	{
		Vector3	v3	= tm.localScale;
		
		v3.x	= x;
		v3.y	= y;

		tm.localScale	= v3;
		return;
	}
	
	public static void SetXYtoLocalPosition( Transform tm, float x, float y )
	{
		float	z	= tm.localPosition.z;
		tm.localPosition	= new Vector3( x, y, z );
		return;
	}
    
    public static void SetXtoLocalPosition( Transform tm, float x )
    {
    	tm.localPosition	= new Vector3( x, tm.localPosition.y, tm.localPosition.z );
    }
    
    public static void SetYtoLocalPosition( Transform tm, float y )
    {
    	tm.localPosition	= new Vector3( tm.localPosition.x, y, tm.localPosition.z );
    }
    
    public static void SetZtoLocalPosition( Transform tm, float z )
    {
    	tm.localPosition	= new Vector3( tm.localPosition.x, tm.localPosition.y, z );
    }
    #endregion
    
    #region ---- Etc ----
    /// <summary>
    /// Returns the values of each #&lt;splitChar&gt;: field in order, or null when szData is null,
    /// three characters or shorter, or has no such field. A header counts only if at least one
    /// character follows it. Example with 'N' and #N:Ann#P:010#N:Bo: two headers are counted, Ann
    /// is collected, the # of #P closes it and moves to slot 1, the P field is skipped, and Bo
    /// fills slot 1, giving Ann and Bo.
    /// </summary>
    public static string[] GetItemsFormStringData( char splitChar, string szData )
    {
    	if( szData == null )
    	{
    		return null;
    	
    	}else if( szData.Length <= 3 )
    	{
    		return null;		
    	}

    	int cnt = 0;
    	for( int i = 0 ; i < szData.Length ; i++ )
    	{
    		if( szData[i] == '#' && i + 3 < szData.Length )
    		{
    			if( szData[i+1] == splitChar && szData[i+2] == ':' )
    			{
    				cnt++;
    			}
    		}
    	}
    	
    	if( cnt == 0 )
    	{
    		return null;
    	}

    	string[]	szReturn	= new string[cnt];
    	
    	// chkHead marks that the current # starts a wanted header; startChk is set at that
    	// header's colon and collects the following characters until the next #.
    	bool		chkHead	= false;
    	bool		startChk	= false;
    	
    	int		chkPointer	= 0;
    	szReturn[chkPointer]	= string.Empty;
    	
    	for( int i = 0 ; i < szData.Length ; i++ )
    	{
    		if( szData[i] == '#' )
    		{
    			chkHead	= false;
    			
    			if( startChk )
    			{
    				// A value is closed only if it has characters, so an empty field does not use
    				// up a slot; the loop stops once all counted slots are filled.
    				if( szReturn[chkPointer].Length > 0 )
    				{
    					chkPointer++;
    					if( chkPointer >= cnt )
    					{
    						break;
    					}	
					
    					szReturn[chkPointer]	= string.Empty;	
					}
				}
				
				startChk	= false;
    			if( i + 3 < szData.Length )
    			{
    				if( szData[i+1] == splitChar && szData[i+2] == ':' )
    				{
    					chkHead	= true;
    				}
    			}
    	
			}else if( szData[i] == ':' && i >= 2 && szData[i-2] == '#' ){

    			// A colon two places after # belongs to a header and is never collected; any other
    			// colon falls through and becomes part of the value.
    			if( chkHead )
    			{
    				startChk	= true;
    				continue;
    			}		

    		}else{
    			
    			if( startChk )
    			{
    				szReturn[chkPointer]	+= szData[i];
    			}
    		}
    	}

    	return szReturn;
    }
	#endregion
}
