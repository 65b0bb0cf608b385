/*
 * Tests the AI search against small boards built with the BoardTests helpers. Board.DoMove and
 * Board.CountLegalMoves serve as the reference for what a move does and which moves exist. Each
 * test builds its own board.
 */
using System;
using System.Collections;
using NUnit.Framework;
using WinAttaxx;

namespace WinAttaxx.Tests
{
	[TestFixture]
	public class AITests
	{
		[TestCase(1)]
		[TestCase(2)]
		public void SearchFindsTheMoveThatTurnsStones(int p_depth)
		{
			Board b = BoardTests.BoardWithACapture();
			// The result is indexed by depth, and the entry at the searched depth is the chosen
			// move.
			AI.AIMove best = new AI(b).GetBestMoves(p_depth, new AI.AIMove())[p_depth];
			Assert.AreEqual(22, best.fromPos);
			Assert.AreEqual(33, best.toPos);
			b.DoMove(best);
			Assert.AreEqual(BoardState.White, b.BoardPosition[44]);
		}

		// Depth 2 on a first row alone: the clone that fills the board ahead, and the capture that leaves blue no move.
		[TestCase("WW.B", 23, 24)]
		[TestCase("W.B##W.", 22, 23)]
		public void SearchScoresEndsAndPassesForTheSideToMove(string p_firstRow, int p_from, int p_to)
		{
			// Padding with blocks to 64 cells leaves only the first row in play, at positions 22
			// onward. In "WW.B", the clone from 23 to 24 turns the blue stone at 25 and leaves no
			// empty cell.
			AI.AIMove best = new AI(BoardTests.FullBoard(p_firstRow.PadRight(64, '#'))).GetBestMoves(2, new AI.AIMove())[2];
			Assert.AreEqual(p_from, best.fromPos);
			Assert.AreEqual(p_to, best.toPos);
		}

		[Test]
		public void SearchLeavesTheBoardAndTurnAsTheyWere()
		{
			Board b = BoardTests.BoardWithACapture();
			b.BoardPosition[55] = BoardState.White;
			b.BoardPosition[66] = BoardState.Black;
			// The copy is taken before the search, so any stone the search leaves changed on b
			// fails the comparison.
			BoardState[] before = (BoardState[])b.BoardPosition.Clone();
			AI ai = new AI(b);
			ai.GetBestMoves(3, new AI.AIMove());
			ai.GetAvgMove();
			Assert.AreEqual(before, b.BoardPosition);
			Assert.AreEqual(BoardState.White, b.PlayerToMove);
		}

		[Test]
		public void AvgMovePlaysAMiddleRankedMoveUnlessFarBehind()
		{
			AI.AIMove avg = new AI(BoardTests.BoardWithACapture()).GetAvgMove();
			Assert.AreEqual(22, avg.fromPos);
			// Either jump that reaches the blue stone at 44 is accepted.
			Assert.Contains(avg.toPos, new int[] {34, 43});
			Assert.AreEqual(Board.MoveType.JumpMove, avg.JumpOrNeighbourMove);
			Assert.AreEqual(BoardState.White, avg.PlayerToMove);

			Board behind = BoardTests.BoardWithACapture();
			// Turns cells 62 to 99 blue so red is far behind. The Block check keeps the centre
			// blocks and the frame.
			for (int pos=62; pos<=99; pos++)
			{
				if (behind.BoardPosition[pos] != BoardState.Block)
				{
					behind.BoardPosition[pos] = BoardState.Black;
				}
			}
			Assert.AreEqual(33, new AI(behind).GetAvgMove().toPos);
		}

		[Test]
		public void GeneratedMovesAreTheBoardsLegalMoves()
		{
			Board b = BoardTests.BoardWithACapture();
			// Red's move hands the turn to blue, so the generated moves must all be blue's.
			b.DoMove(BoardTests.NewMove(22, 23, Board.MoveType.NeighbourMove, BoardState.White));
			ArrayList moves = new AI(b).GenerateLegalMoves(b.PlayerToMove);
			Assert.AreEqual(b.CountLegalMoves(BoardState.Black), moves.Count);
			foreach (AI.AIMove move in moves)
			{
				Assert.AreEqual(BoardState.Black, b.BoardPosition[move.fromPos]);
				Assert.AreEqual(BoardState.Empty, b.BoardPosition[move.toPos]);
				Assert.AreEqual(BoardState.Black, move.PlayerToMove);
			}
		}
	}
}
