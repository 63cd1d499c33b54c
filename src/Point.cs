/// <summary>
/// Two whole numbers: a sprite's size or a position in Function's helpers, a cell (column, row) of
/// the board in CBoard.GetBombList.
/// </summary>
public class Point
{
	public int x;
	public int y;

	public Point(int nX, int nY)
	{
		x = nX;
		y = nY;
	}
}
