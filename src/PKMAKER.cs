using System.Text;

/// <summary>
/// Writes (make_*) and reads (get_*) the fields of a packet body. The wire format of every field,
/// in both directions and in the frame header of GameSocket:
///   Byte       1 byte, unsigned 0..255 (make_Byte keeps the low 8 bits of the int).
///   Long       4 bytes, a signed 32-bit int, little-endian (lowest byte first).
///   ByteArray  a Long byte count, then the bytes as they are. null is written as an empty array.
///   String     a ByteArray holding the text in UTF-8, with no terminator. null is written as "".
/// Fields follow one another with no padding. make_* append to the ByteBuffer at _nAddPos; get_*
/// read bBuffer[0] from its read position. A get_* that finds fewer bytes left than it needs
/// returns 0, "" or an empty array and leaves the read position at the end of the body.
/// </summary>
public static class PKMAKER
{
	public static void make_Byte( ByteBuffer bBuffer, int nValue )
	{
		bBuffer.put( (byte)nValue );
	}

	public static void make_Long( ByteBuffer bBuffer, int nValue )
	{
		bBuffer.put( (byte)nValue );
		bBuffer.put( (byte)( nValue >> 8 ) );
		bBuffer.put( (byte)( nValue >> 16 ) );
		bBuffer.put( (byte)( nValue >> 24 ) );
	}

	public static void make_String( ByteBuffer bBuffer, string szValue )
	{
		make_ByteArray( bBuffer, szValue == null ? null : Encoding.UTF8.GetBytes( szValue ) );
	}

	public static void make_ByteArray( ByteBuffer bBuffer, byte[] bData )
	{
		if( bData == null )
			bData = new byte[0];
		make_Long( bBuffer, bData.Length );
		bBuffer.put( bData );
	}

	public static int get_Byte( ByteBuffer[] bBuffer )
	{
		ByteBuffer b = take( bBuffer, 1 );
		if( b == null )
			return 0;
		return b.array()[b._nGetPos++];
	}

	public static int get_Long( ByteBuffer[] bBuffer )
	{
		ByteBuffer b = take( bBuffer, 4 );
		if( b == null )
			return 0;
		byte[] a = b.array();
		int p = b._nGetPos;
		b._nGetPos += 4;
		return a[p] | ( a[p + 1] << 8 ) | ( a[p + 2] << 16 ) | ( a[p + 3] << 24 );
	}

	public static string get_String( ByteBuffer[] bBuffer )
	{
		return Encoding.UTF8.GetString( get_ByteArray( bBuffer ) );
	}

	public static byte[] get_ByteArray( ByteBuffer[] bBuffer )
	{
		int nLength = get_Long( bBuffer );
		ByteBuffer b = take( bBuffer, nLength );
		if( b == null )
			return new byte[0];
		byte[] bData = new byte[nLength];
		System.Array.Copy( b.array(), b._nGetPos, bData, 0, nLength );
		b._nGetPos += nLength;
		return bData;
	}

	// The buffer to read nCount more bytes from, or null, with its read position moved to the end,
	// when fewer are left (or nCount is negative).
	static ByteBuffer take( ByteBuffer[] bBuffer, int nCount )
	{
		ByteBuffer b = bBuffer[0];
		if( nCount < 0 || b._nAddPos - b._nGetPos < nCount )
		{
			b._nGetPos = b._nAddPos;
			return null;
		}
		return b;
	}
}
