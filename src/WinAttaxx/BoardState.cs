/*
 * Names each state a board square can show, including move highlights.
 */
namespace WinAttaxx
{
	public enum BoardState
	{
		Blank,
		Empty,
		Block,
		White,
		Black,
		WhiteSelectedToMove,
		BlackSelectedToMove,
		EmptyMarkAsJump,
		EmptyMarkAsMoveSpace,
		EmptyHoverMoveTo
	}
}
