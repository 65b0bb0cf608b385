/*
 * Builds boards from 64-character text maps and reads them back, then checks Board. The tests
 * cover the default layout, marking of clone and jump targets, moves that turn neighbours, refused
 * moves, ChangeBlock events, undo, the new-game layouts, passing and game end, and the mapping
 * between map indexes and positions. Map, FullBoard, BoardWithACapture and NewMove are public
 * static so AITests can build its boards with them. Map index 0 is the top-left cell and 63 the
 * bottom-right, at positions 22 and 99.
 */
using System;
using System.Collections;
using NUnit.Framework;
using WinAttaxx;

namespace WinAttaxx.Tests
{
	[TestFixture]
	public class BoardTests
	{
		// An 8x8 map, row by row: W red (White), B blue (Black), # block, . empty.
		public static string Map(Board p_board)
		{
			string map = "";
			for (int idx=0; idx<64; idx++)
			{
				// Any state without a letter, such as a mark left by MarkPossibleMoves, shows as
				// '?' and makes a map comparison fail.
				switch (p_board.BoardPosition[p_board.GetPositionFromIndex(idx)])
				{
					case BoardState.White : map += "W"; break;
					case BoardState.Black : map += "B"; break;
					case BoardState.Block : map += "#"; break;
					case BoardState.Empty : map += "."; break;
					default : map += "?"; break;
				}
			}
			return map;
		}

		public static Board FullBoard(string p_map)
		{
			Board b = new Board();
			b.InitBoard();
			for (int idx=0; idx<64; idx++)
			{
				// All 64 cells are overwritten, and any character other than W, B or # becomes
				// empty. A map shorter than 64 characters throws IndexOutOfRangeException.
				b.BoardPosition[b.GetPositionFromIndex(idx)] = p_map[idx] == 'W' ? BoardState.White : p_map[idx] == 'B' ? BoardState.Black : p_map[idx] == '#' ? BoardState.Block : BoardState.Empty;
			}
			return b;
		}

		// Red at 22 can take the blue stone at 44: by a clone to 33, or by a jump to 34 or 43.
		public static Board BoardWithACapture()
		{
			Board b = new Board();
			// On the default board, 44 is an empty cell two rows and two columns from red's
			// corner, so the new stone leaves red 2 and blue 3.
			b.BoardPosition[44] = BoardState.Black;
			return b;
		}

		public static Board.Move NewMove(int p_from, int p_to, Board.MoveType p_type, BoardState p_player)
		{
			Board.Move move = new Board.Move();
			move.fromPos = p_from;
			move.toPos = p_to;
			move.JumpOrNeighbourMove = p_type;
			move.PlayerToMove = p_player;
			return move;
		}

		[Test]
		public void StartIsTheDefaultBoardWithRedToMove()
		{
			Board b = new Board();
			Assert.AreEqual(
				"W......B" +
				"........" +
				"...##..." +
				"..####.." +
				"..####.." +
				"...##..." +
				"........" +
				"B......W", Map(b));
			Assert.AreEqual(BoardState.White, b.PlayerToMove);
			Assert.AreEqual(BoardState.Block, b.BoardPosition[21], "the frame around the board");
			Assert.IsFalse(b.GameEnd);
		}

		[Test]
		public void SelectMarksClonesAndJumpsAndUnmarks()
		{
			Board b = new Board();
			Assert.AreEqual(0, b.MarkPossibleMoves(b.PlayerToMove, 29), "a blue stone on red's turn");
			Assert.AreEqual(0, b.MarkPossibleMoves(b.PlayerToMove, 23), "an empty cell");
			Assert.AreEqual(0, b.Marked_Stone_Position);

			// Eight targets lie within two cells of the corner at 22: the clones 23, 32 and 33,
			// and the jumps 24, 34, 42, 43 and 44. The marked cells show that rows are ten
			// positions apart.
			Assert.AreEqual(8, b.MarkPossibleMoves(b.PlayerToMove, 22));
			Assert.AreEqual(22, b.Marked_Stone_Position);
			Assert.AreEqual(BoardState.WhiteSelectedToMove, b.BoardPosition[22]);
			foreach (int pos in new int[] {23, 32, 33})
			{
				Assert.AreEqual(BoardState.EmptyMarkAsMoveSpace, b.BoardPosition[pos]);
			}
			foreach (int pos in new int[] {24, 34, 42, 43, 44})
			{
				Assert.AreEqual(BoardState.EmptyMarkAsJump, b.BoardPosition[pos]);
			}

			Assert.AreEqual(8, b.UNMarkPossibleMoves(b.PlayerToMove, 22));
			Assert.AreEqual(0, b.Marked_Stone_Position);
			// Comparing against a fresh board catches any mark left behind, because marks map to
			// '?'.
			Assert.AreEqual(Map(new Board()), Map(b));
		}

		[Test]
		public void MoveClonesOrJumpsAndTurnsNeighbours()
		{
			Board b = BoardWithACapture();
			// Red's clone keeps 22, adds 33 and turns 44, so red goes from 2 to 4 stones and blue
			// from 3 to 2.
			b.DoMove(NewMove(22, 33, Board.MoveType.NeighbourMove, BoardState.White));
			Assert.AreEqual(BoardState.White, b.BoardPosition[22]);
			Assert.AreEqual(BoardState.White, b.BoardPosition[33]);
			Assert.AreEqual(BoardState.White, b.BoardPosition[44]);
			Assert.AreEqual(4, b.BoardScore.White);
			Assert.AreEqual(2, b.BoardScore.Black);
			Assert.AreEqual(BoardState.Black, b.PlayerToMove);

			// A jump empties its origin. No red stone touches 49, so blue stays at 2.
			b.DoMove(NewMove(29, 49, Board.MoveType.JumpMove, BoardState.Black));
			Assert.AreEqual(BoardState.Empty, b.BoardPosition[29]);
			Assert.AreEqual(BoardState.Black, b.BoardPosition[49]);
			Assert.AreEqual(2, b.BoardScore.Black);
			Assert.AreEqual(BoardState.White, b.PlayerToMove);
			Assert.AreEqual(2, b.MoveList.Count);
		}

		[Test]
		public void MoveOntoAnOccupiedCellIsRefused()
		{
			Board b = new Board();
			string before = Map(b);
			// 45 is a centre block and 29 holds blue, so both moves are refused. The board,
			// MoveList and turn stay unchanged.
			b.DoMove(NewMove(22, 45, Board.MoveType.JumpMove, BoardState.White));
			b.DoMove(NewMove(22, 29, Board.MoveType.JumpMove, BoardState.White));
			Assert.AreEqual(before, Map(b));
			Assert.AreEqual(0, b.MoveList.Count);
			Assert.AreEqual(BoardState.White, b.PlayerToMove);
		}

		[Test]
		public void MoveTellsTheWindowEachCellThatChanges()
		{
			Board b = BoardWithACapture();
			ArrayList changes = new ArrayList();
			b.ChangeBlock += delegate(object sender, ChangeBlockEventArgs e)
			{
				changes.Add(e.BoardPosition + ":" + e.BoardstateBeforeMove + ">" + e.BoardstateAfterMove);
			};
			b.DoMove(NewMove(22, 34, Board.MoveType.JumpMove, BoardState.White));
			// The expected order is the emptied origin, then the filled target, then each turned
			// stone.
			Assert.AreEqual(new string[] {"22:White>Empty", "34:Empty>White", "44:Black>White"}, changes.ToArray(typeof(string)));
		}

		[Test]
		public void UndoRestoresTurnedStonesOriginAndTurn()
		{
			Board b = BoardWithACapture();
			string before = Map(b);
			b.DoMove(NewMove(22, 34, Board.MoveType.JumpMove, BoardState.White));
			b.TakeBackLastMove();
			Assert.AreEqual(before, Map(b));
			Assert.AreEqual(BoardState.White, b.PlayerToMove);
			Assert.AreEqual(2, b.BoardScore.White);
			Assert.AreEqual(3, b.BoardScore.Black);
			Assert.AreEqual(0, b.MoveList.Count);

			// With MoveList empty, a further undo leaves the board unchanged.
			b.TakeBackLastMove();
			Assert.AreEqual(before, Map(b), "nothing left to take back");
		}

		[Test]
		public void UndoRestoresAllEightTurnedStones()
		{
			Board b = FullBoard(
				"........" +
				".W......" +
				"..BBB..." +
				"..B.B..." +
				"..BBB..." +
				"........" +
				"........" +
				".......B");
			string before = Map(b);
			// Index 9 is red's stone and index 27 the empty centre of the blue ring. After the
			// jump, red has 0 + 1 + 8 = 9 stones and blue has 9 − 8 = 1, so undo has to restore
			// all eight turned stones.
			b.DoMove(NewMove(b.GetPositionFromIndex(9), b.GetPositionFromIndex(27), Board.MoveType.JumpMove, BoardState.White));
			Assert.AreEqual(9, b.BoardScore.White);
			Assert.AreEqual(1, b.BoardScore.Black);
			b.TakeBackLastMove();
			Assert.AreEqual(before, Map(b));
		}

		[TestCase("InitBoardBlockMiddle", "W......B ........ ...##... ..####.. ..####.. ...##... ........ B......W")]
		[TestCase("InitBoard", "W......B ........ ........ ........ ........ ........ ........ B......W")]
		[TestCase("InitBoardWithBlocks", "######## ######## ##W..B## ##....## ##.BW.## ##B..W## ######## ########")]
		[TestCase("InitLongBoard", "##W.W### ##...### ##...### ##...### ##...### ##...### ##...### ##B.B###")]
		[TestCase("Init7x7Board", "######## #W.....B #....... #....... #....... #....... #....... #B.....W")]
		[TestCase("Init6x6Board", "######## #W....B# #......# #......# #......# #......# #B....W# ########")]
		[TestCase("Init5x5Board", "######## ######## ##W...B# ##.....# ##.....# ##.....# ##B...W# ########")]
		[TestCase("Init8x8RandomBlockBoard", null)]
		public void NewGameLaysOutEachBoardAndResetsTheGame(string p_init, string p_map)
		{
			Board b = new Board();
			// Selecting, moving and setting GameEnd leave state behind that each init method has
			// to clear.
			b.MarkPossibleMoves(BoardState.White, 22);
			b.DoMove(NewMove(22, 33, Board.MoveType.NeighbourMove, BoardState.White));
			b.GameEnd = true;
			// Looks up the public parameterless init method by name and calls it. A null map skips
			// the layout check for the random board.
			typeof(Board).GetMethod(p_init).Invoke(b, null);
			if (p_map != null)
			{
				Assert.AreEqual(p_map.Replace(" ", ""), Map(b));
			}
			Assert.AreEqual(BoardState.White, b.PlayerToMove);
			Assert.IsFalse(b.GameEnd);
			Assert.AreEqual(0, b.MoveList.Count);
			Assert.AreEqual(0, b.Marked_Stone_Position);
		}

		[Test]
		public void NewGameWithRandomBlocksIsSymmetricWithFourStones()
		{
			Board b = new Board();
			b.Init8x8RandomBlockBoard();
			string map = Map(b);
			// The corners at indexes 0, 7, 56 and 63 must read red, blue, blue, red.
			Assert.AreEqual("WBBW", "" + map[0] + map[7] + map[56] + map[63]);
			for (int idx=0; idx<64; idx++)
			{
				// 63 − idx is the cell turned half a circle, and idx / 8 * 8 + 7 − idx % 8 is the
				// same row mirrored. For example, idx 10 (row 1, column 2) mirrors to 13.
				Assert.AreEqual(map[idx] == '#', map[63 - idx] == '#', "point symmetry");
				Assert.AreEqual(map[idx] == '#', map[idx / 8 * 8 + 7 - idx % 8] == '#', "mirror symmetry");
			}
			// Splitting on a letter yields one more piece than the letter's count.
			Assert.AreEqual(2, map.Split('W').Length - 1);
			Assert.AreEqual(2, map.Split('B').Length - 1);
		}

		[Test]
		public void EndOfGameWhenNeitherSideCanMove()
		{
			Board b = FullBoard(new string('W', 62) + ".B");
			// The clone into the last empty cell turns the blue stone at index 63, so the board is
			// full and all red, and neither side can move.
			b.DoMove(NewMove(b.GetPositionFromIndex(61), b.GetPositionFromIndex(62), Board.MoveType.NeighbourMove, BoardState.White));
			Assert.IsTrue(b.GameEnd);
			Assert.AreEqual(64, b.BoardScore.White);
			Assert.AreEqual(0, b.BoardScore.Black);
		}

		[Test]
		public void SideWithoutMovePassesItsTurn()
		{
			// Every cell within two of blue's corner at index 63 is red, so blue has no move.
			Board b = FullBoard(
				"W......." +
				"........" +
				"........" +
				"........" +
				"........" +
				".....WWW" +
				".....WWW" +
				".....WWB");
			Assert.AreEqual(0, b.CountLegalMoves(BoardState.Black));
			b.DoMove(NewMove(22, 23, Board.MoveType.NeighbourMove, BoardState.White));
			// Blue cannot move, so the turn comes back to red, and the game goes on because red
			// still can.
			Assert.AreEqual(BoardState.White, b.PlayerToMove);
			Assert.IsFalse(b.GameEnd);
		}

		[Test]
		public void IndexAndPositionMapTheSameCell()
		{
			Board b = new Board();
			Assert.AreEqual(0, b.GetIndexFromPosition(22));
			Assert.AreEqual(7, b.GetIndexFromPosition(29));
			Assert.AreEqual(56, b.GetIndexFromPosition(92));
			Assert.AreEqual(63, b.GetIndexFromPosition(99));
			for (int idx=0; idx<64; idx++)
			{
				// Every index maps to a position and back to itself.
				Assert.AreEqual(idx, b.GetIndexFromPosition(b.GetPositionFromIndex(idx)));
			}
		}
	}
}
