/// <summary>
/// The bytes of one packet body. PKMAKER.make_* append at _nAddPos, so _nAddPos is the body length:
/// only the first _nAddPos bytes of array() are the body, and the array, which grows as it is
/// written, can be longer. PKMAKER.get_* read from their own position, _nGetPos, which starts at 0,
/// so a buffer that was written can be read back from its start. A received body is read through
/// new ByteBuffer[] { body }, the form the R_ constructors and the records' set() take.
/// </summary>
public class ByteBuffer
{
	public int		_nAddPos;		// write position = number of bytes written = body length
	public int		_nGetPos;		// read position
	byte[]			_bBuffer;

	public ByteBuffer()
	{
		_bBuffer	= new byte[64];
		_nAddPos	= 0;
		_nGetPos	= 0;
	}

	/// <summary>
	/// A received body: all of it is there to be read, from its first byte.
	/// </summary>
	public ByteBuffer( byte[] bBody )
	{
		_bBuffer	= bBody;
		_nAddPos	= bBody.Length;
		_nGetPos	= 0;
	}

	public byte[] array()
	{
		return _bBuffer;
	}

	public void put( byte bValue )
	{
		grow( 1 );
		_bBuffer[_nAddPos++] = bValue;
	}

	public void put( byte[] bData )
	{
		grow( bData.Length );
		System.Array.Copy( bData, 0, _bBuffer, _nAddPos, bData.Length );
		_nAddPos += bData.Length;
	}

	void grow( int nCount )
	{
		if( _nAddPos + nCount <= _bBuffer.Length )
			return;
		System.Array.Resize( ref _bBuffer, System.Math.Max( _bBuffer.Length * 2, _nAddPos + nCount ) );
	}
}
