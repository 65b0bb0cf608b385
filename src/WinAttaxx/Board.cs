/*
 * Holds the game position in a 130-cell array laid out ten cells per row, with playable squares at
 * row*10+column for rows and columns 2 to 9 and Block cells around them. Setup methods fill every
 * cell with Block and then open a board shape. MarkPossibleMoves and UNMarkPossibleMoves mark and
 * clear targets for a selected stone. DoMove applies a move, converts adjacent enemy stones and
 * records them so TakeBackLastMove can restore them. Changes made through SetBlock raise
 * ChangeBlock before the cell is written, and LegalMoves supplies the offsets every move scan
 * uses.
 */
using System;
using System.Collections;

namespace WinAttaxx
{
	/// <summary>
	/// Describes one cell change, with its state before and after, for ChangeBlock handlers.
	/// </summary>
	public class ChangeBlockEventArgs : EventArgs
	{
		public readonly BoardState BoardstateBeforeMove;
		public readonly BoardState BoardstateAfterMove;
		public readonly int BoardPosition;

		public ChangeBlockEventArgs(BoardState p_boardstateBeforeMove, BoardState p_boardstateAfterMove, int p_boardPosition)
		{
			BoardstateBeforeMove = p_boardstateBeforeMove;
			BoardstateAfterMove = p_boardstateAfterMove;
			BoardPosition = p_boardPosition;
		}
	}
	public class Board
	{
		public static string version="1.1";
		/// <summary>
		/// Bundles a state, a position and a setter delegate so the change can later be run by
		/// calling SetBlock with no arguments.
		/// </summary>
		public class MemberVars 
		{
			public BoardState m_Blockstate;
			public int m_pos;
			public SetBlockThreadedDelegate m_SetBlock;
			public MemberVars(BoardState p_BlockState, int pos, SetBlockThreadedDelegate p_SetBlock)
			{
				m_Blockstate = p_BlockState;
				m_pos = pos;
				m_SetBlock=p_SetBlock;
			}

			public void SetBlock()
			{
				m_SetBlock.Invoke(m_Blockstate,m_pos);
			}
		}
		public delegate void ChangeBlockEventHandler(object sender, ChangeBlockEventArgs e);
		private ChangeBlockEventHandler ChangeBlockEvent;
		public event ChangeBlockEventHandler ChangeBlock 
		{
			add { ChangeBlockEvent += value; }
			remove { ChangeBlockEvent -= value; }
		}

		protected virtual void OnChangeBlock(ChangeBlockEventArgs e)
		{
			if (ChangeBlockEvent!=null)
			{
				ChangeBlockEvent(this,e);
			}
		}

		

		/// <summary>
		/// Two Block cells pad each side: jump offsets reach two cells, and a step past column 9
		/// wraps into column 0 or 1 of the next row, which the setup methods always leave as Block.
		/// The farthest jump, 99+22=121, stays within the 130 cells.
		/// </summary>
		public BoardState[] BoardPosition = new BoardState[130];

		public BoardState PlayerToMove;

		public struct Score { public int White; public int Black;}
		public Score BoardScore;

		/// <summary>
		/// Position of the stone marked by MarkPossibleMoves; 0, a border cell, means none.
		/// </summary>
		public int Marked_Stone_Position=0;
		public ArrayList MoveList = new ArrayList();

		public struct MoveChange { public int rel_pos; public BoardState WhiteOrBlack;}
		/// <summary>
		/// changes lists the stones a move converted, as offsets from toPos with their former
		/// colour, ended by a Block entry; at most eight neighbours keep the terminator within the
		/// ten slots.
		/// </summary>
		public class Move 
		{
			public int fromPos;
			public int toPos;
			public MoveType JumpOrNeighbourMove;
			public BoardState PlayerToMove;
			public MoveChange[] changes = new MoveChange[10];
		}
		public enum MoveType {JumpMove, NeighbourMove};
		public struct MoveProps 
		{
			public int rel_pos;
			public MoveType JumpOrNeighbourMove;
		}

		public MoveProps[] LegalMoves = new MoveProps[24];


		public bool GameEnd=false;

		public Board()
		{
			PlayerToMove = BoardState.White;  
			InitMoveProps();
			InitBoardBlockMiddle();
		}

		public delegate void SetBlockThreadedDelegate(BoardState p_BlockState, int pos);
		
		public void SetBlockThreaded(BoardState p_BlockState, int p_pos)
		{
			ChangeBlockEventArgs e = new ChangeBlockEventArgs(BoardPosition[p_pos],p_BlockState, p_pos);
			OnChangeBlock(e);
			BoardPosition[p_pos] = p_BlockState;
		}

		/// <summary>
		/// Raises ChangeBlock before writing, so handlers still see the old state in BoardPosition
		/// as well as in the event data.
		/// </summary>
		public void SetBlock(BoardState p_BlockState, int pos)
		{
			ChangeBlockEventArgs e = new ChangeBlockEventArgs(BoardPosition[pos],p_BlockState,pos);
			OnChangeBlock(e);
			BoardPosition[pos] = p_BlockState;
		}

		/// <summary>
		/// Selected stones count for their colour, so a marked stone still scores.
		/// </summary>
		public void ScoreCount() 
		{
			BoardScore.White=0;
			BoardScore.Black=0;
			for (int i=0; i<BoardPosition.Length; i++)
			{
				switch (BoardPosition[i])
				{
					case BoardState.WhiteSelectedToMove:
					case BoardState.White : BoardScore.White++; break;
					case BoardState.BlackSelectedToMove :
					case BoardState.Black : BoardScore.Black++; break;
						
				}
			}
		
		}

		/// <summary>
		/// Writes cells directly, so no ChangeBlock is raised; opens the full 8x8 area with each
		/// colour on two diagonally opposite corners.
		/// </summary>
		public void InitBoard()
		{
			for (int i=0; i<BoardPosition.Length; i++)
			{
				BoardPosition[i]=BoardState.Block;
			}
			for (int i=20; i<=90; i+=10)
			{
				for (int j=2; j<=9; j=j+1)
				{
					BoardPosition[i+j]=BoardState.Empty;
				}
			}
			BoardPosition[22]=BoardState.White;
			BoardPosition[99]=BoardState.White;
			BoardPosition[29]=BoardState.Black;
			BoardPosition[92]=BoardState.Black;
			GameEnd=false;
			PlayerToMove=BoardState.White;
			MoveList.Clear();
			Marked_Stone_Position=0;
		}
		/// <summary>
		/// Each square of the top-left 4x4 quarter is blocked with probability 0.25 together with
		/// its three mirror images, so the pattern is symmetric. For square 23 the mirrors are 93,
		/// 28 and 98.
		/// </summary>
		public void Init8x8RandomBlockBoard()
		{
			for (int i=0; i<BoardPosition.Length; i++)
			{
				BoardPosition[i]=BoardState.Block;
			}

			Random Rand = new Random();

			for (int i=20; i<=90; i+=10)
			{
				for (int j=2; j<=9; j=j+1)
				{
					BoardPosition[i+j]=BoardState.Empty;
				}
			}
			for (int i=20; i<=50; i+=10)
			{
				for (int j=2; j<=5; j=j+1)
				{
					if (Rand.NextDouble() > 0.75)
					{
						BoardPosition[i+j]=BoardState.Block;
						BoardPosition[110-i+j]=BoardState.Block;
						BoardPosition[110-i+11-j]=BoardState.Block;
						BoardPosition[i+11-j]=BoardState.Block;
					}
				}
			}
			// Corners are set after the blocks, so a blocked corner becomes a starting stone
			// again.
			BoardPosition[22]=BoardState.White;
			BoardPosition[99]=BoardState.White;
			BoardPosition[29]=BoardState.Black;
			BoardPosition[92]=BoardState.Black;
			GameEnd=false;
			PlayerToMove=BoardState.White;
			MoveList.Clear();
			Marked_Stone_Position=0;
		}
		/// <summary>
		/// Opens rows and columns 3 to 9, with stones on the corners 33, 99, 39 and 93.
		/// </summary>
		public void Init7x7Board()
		{
			for (int i=0; i<BoardPosition.Length; i++)
			{
				BoardPosition[i]=BoardState.Block;
			}
			for (int i=30; i<=90; i+=10)
			{
				for (int j=3; j<=9; j=j+1)
				{
					BoardPosition[i+j]=BoardState.Empty;
				}
			}
			BoardPosition[33]=BoardState.White;
			BoardPosition[99]=BoardState.White;
			BoardPosition[39]=BoardState.Black;
			BoardPosition[93]=BoardState.Black;
			GameEnd=false;
			PlayerToMove=BoardState.White;
			MoveList.Clear();
			Marked_Stone_Position=0;
		}
		/// <summary>
		/// Opens rows and columns 3 to 8, with corner stones.
		/// </summary>
		public void Init6x6Board()
		{
			for (int i=0; i<BoardPosition.Length; i++)
			{
				BoardPosition[i]=BoardState.Block;
			}
			for (int i=30; i<=80; i+=10)
			{
				for (int j=3; j<=8; j=j+1)
				{
					BoardPosition[i+j]=BoardState.Empty;
				}
			}
			BoardPosition[33]=BoardState.White;
			BoardPosition[88]=BoardState.White;
			BoardPosition[38]=BoardState.Black;
			BoardPosition[83]=BoardState.Black;
			GameEnd=false;
			PlayerToMove=BoardState.White;
			MoveList.Clear();
			Marked_Stone_Position=0;
		}

		/// <summary>
		/// Opens rows and columns 4 to 8, with corner stones.
		/// </summary>
		public void Init5x5Board()
		{
			for (int i=0; i<BoardPosition.Length; i++)
			{
				BoardPosition[i]=BoardState.Block;
			}
			for (int i=40; i<=80; i+=10)
			{
				for (int j=4; j<=8; j=j+1)
				{
					BoardPosition[i+j]=BoardState.Empty;
				}
			}
			BoardPosition[44]=BoardState.White;
			BoardPosition[88]=BoardState.White;
			BoardPosition[48]=BoardState.Black;
			BoardPosition[84]=BoardState.Black;
			GameEnd=false;
			PlayerToMove=BoardState.White;
			MoveList.Clear();
			Marked_Stone_Position=0;
		}
		/// <summary>
		/// Opens a strip three columns wide (4 to 6) and eight rows long; White starts at both ends
		/// of the top row and Black at both ends of the bottom row.
		/// </summary>
		public void InitLongBoard()
		{
			for (int i=0; i<BoardPosition.Length; i++)
			{
				BoardPosition[i]=BoardState.Block;
			}
			for (int i=20; i<=90; i+=10)
			{
				for (int j=4; j<=6; j=j+1)
				{
					BoardPosition[i+j]=BoardState.Empty;
				}
			}
			BoardPosition[24]=BoardState.White;
			BoardPosition[26]=BoardState.White;
			BoardPosition[94]=BoardState.Black;
			BoardPosition[96]=BoardState.Black;
			GameEnd=false;
			PlayerToMove=BoardState.White;
			MoveList.Clear();
			Marked_Stone_Position=0;
		}

		/// <summary>
		/// The 8x8 board with the central 4x4 (rows and columns 4 to 7) blocked except its four
		/// corners; the constructor uses this layout.
		/// </summary>
		public void InitBoardBlockMiddle()
		{
			for (int i=0; i<BoardPosition.Length; i++)
			{
				BoardPosition[i]=BoardState.Block;
			}
			for (int i=20; i<=90; i+=10)
			{
				for (int j=2; j<=9; j=j+1)
				{
					BoardPosition[i+j]=BoardState.Empty;
				}
			}
			for (int i=40; i<=70; i+=10)
			{
				for (int j=4; j<=7; j=j+1)
				{
					BoardPosition[i+j]=BoardState.Block;
				}
			}
			BoardPosition[44]=BoardState.Empty;
			BoardPosition[47]=BoardState.Empty;
			BoardPosition[74]=BoardState.Empty;
			BoardPosition[77]=BoardState.Empty;
			BoardPosition[22]=BoardState.White;
			BoardPosition[29]=BoardState.Black;
			BoardPosition[92]=BoardState.Black;
			BoardPosition[99]=BoardState.White;

			GameEnd=false;
			PlayerToMove=BoardState.White;
			MoveList.Clear();
			Marked_Stone_Position=0;
		}

		/// <summary>
		/// Unlike the other setups, opens the 8x8 area through SetBlock so handlers are told. It
		/// then blocks the outer two rows and columns on every side, leaving rows and columns 4 to
		/// 7 open with three stones per colour.
		/// </summary>
		public void InitBoardWithBlocks()
		{
			for (int i=0; i<BoardPosition.Length; i++)
			{
				BoardPosition[i]=BoardState.Block;
			}
			for (int i=20; i<=90; i+=10)
			{
				for (int j=2; j<=9; j=j+1)
				{
					SetBlock(BoardState.Empty,i+j);
				}
			}
			SetBlock(BoardState.White,44);
			SetBlock(BoardState.White,77);
			SetBlock(BoardState.White,66);
			SetBlock(BoardState.Black,47);
			SetBlock(BoardState.Black,74);
			SetBlock(BoardState.Black,65);
			for (int i=2; i<=9; i=i+1)
			{
				SetBlock(BoardState.Block,30+i);
				SetBlock(BoardState.Block,20+i);
				SetBlock(BoardState.Block,80+i);
				SetBlock(BoardState.Block,90+i);
				SetBlock(BoardState.Block,3+i*10);
				SetBlock(BoardState.Block,2+i*10);
				SetBlock(BoardState.Block,8+i*10);
				SetBlock(BoardState.Block,9+i*10);
			}
			GameEnd=false;
			PlayerToMove=BoardState.White;
			MoveList.Clear();
			Marked_Stone_Position=0;
		}


		/// <summary>
		/// Offsets in the ten-wide layout, where -22 is two rows up and two columns left. Entries 0
		/// to 15 are the jumps two cells away and entries 16 to 23 the eight neighbours; DoMove
		/// scans from index 16, so neighbours must stay in that range.
		/// </summary>
		public void InitMoveProps()
		{
			LegalMoves[0].rel_pos=-22;
			LegalMoves[0].JumpOrNeighbourMove=MoveType.JumpMove;
			LegalMoves[1].rel_pos=-21;
			LegalMoves[1].JumpOrNeighbourMove=MoveType.JumpMove;
			LegalMoves[2].rel_pos=-20;
			LegalMoves[2].JumpOrNeighbourMove=MoveType.JumpMove;
			LegalMoves[3].rel_pos=-19;
			LegalMoves[3].JumpOrNeighbourMove=MoveType.JumpMove;
			LegalMoves[4].rel_pos=-18;
			LegalMoves[4].JumpOrNeighbourMove=MoveType.JumpMove;
			LegalMoves[5].rel_pos=-12;
			LegalMoves[5].JumpOrNeighbourMove=MoveType.JumpMove;
			LegalMoves[6].rel_pos=-8;
			LegalMoves[6].JumpOrNeighbourMove=MoveType.JumpMove;
			LegalMoves[7].rel_pos=-2;
			LegalMoves[7].JumpOrNeighbourMove=MoveType.JumpMove;
			LegalMoves[8].rel_pos=2;
			LegalMoves[8].JumpOrNeighbourMove=MoveType.JumpMove;
			LegalMoves[9].rel_pos=8;
			LegalMoves[9].JumpOrNeighbourMove=MoveType.JumpMove;
			LegalMoves[10].rel_pos=12;
			LegalMoves[10].JumpOrNeighbourMove=MoveType.JumpMove;
			LegalMoves[11].rel_pos=18;
			LegalMoves[11].JumpOrNeighbourMove=MoveType.JumpMove;
			LegalMoves[12].rel_pos=19;
			LegalMoves[12].JumpOrNeighbourMove=MoveType.JumpMove;
			LegalMoves[13].rel_pos=20;
			LegalMoves[13].JumpOrNeighbourMove=MoveType.JumpMove;
			LegalMoves[14].rel_pos=21;
			LegalMoves[14].JumpOrNeighbourMove=MoveType.JumpMove;
			LegalMoves[15].rel_pos=22;
			LegalMoves[15].JumpOrNeighbourMove=MoveType.JumpMove;
			LegalMoves[16].rel_pos=-11;
			LegalMoves[16].JumpOrNeighbourMove=MoveType.NeighbourMove;
			LegalMoves[17].rel_pos=-10;
			LegalMoves[17].JumpOrNeighbourMove=MoveType.NeighbourMove;
			LegalMoves[18].rel_pos=-9;
			LegalMoves[18].JumpOrNeighbourMove=MoveType.NeighbourMove;
			LegalMoves[19].rel_pos=1;
			LegalMoves[19].JumpOrNeighbourMove=MoveType.NeighbourMove;
			LegalMoves[20].rel_pos=11;
			LegalMoves[20].JumpOrNeighbourMove=MoveType.NeighbourMove;
			LegalMoves[21].rel_pos=10;
			LegalMoves[21].JumpOrNeighbourMove=MoveType.NeighbourMove;
			LegalMoves[22].rel_pos=9;
			LegalMoves[22].JumpOrNeighbourMove=MoveType.NeighbourMove;
			LegalMoves[23].rel_pos=-1;
			LegalMoves[23].JumpOrNeighbourMove=MoveType.NeighbourMove;
		}

		/// <summary>
		/// Returns 0 without marking if the square does not hold p_PlayerToMove's stone. Otherwise
		/// shows the stone as selected, marks each empty target as a jump or a step, returns the
		/// count and remembers the position for later unmarking.
		/// </summary>
		public int MarkPossibleMoves(BoardState p_PlayerToMove, int p_nMovePos)
		{
			int nMarks=0;

			if (p_PlayerToMove != BoardPosition[p_nMovePos])
			{
				return nMarks;
			}
			switch(p_PlayerToMove)
			{
				case BoardState.White:SetBlock(BoardState.WhiteSelectedToMove,p_nMovePos);break;
				case BoardState.Black:SetBlock(BoardState.BlackSelectedToMove,p_nMovePos);break;
			}
			for (int i=0; i<LegalMoves.Length; i++)
			{
				switch (LegalMoves[i].JumpOrNeighbourMove)
				{
					case MoveType.JumpMove:
						if (BoardPosition[p_nMovePos+LegalMoves[i].rel_pos]==BoardState.Empty)
						{
							SetBlock(BoardState.EmptyMarkAsJump,p_nMovePos+LegalMoves[i].rel_pos);
							nMarks++;
						}
						break;
					case MoveType.NeighbourMove:
						if (BoardPosition[p_nMovePos+LegalMoves[i].rel_pos]==BoardState.Empty)
						{
							SetBlock(BoardState.EmptyMarkAsMoveSpace,p_nMovePos+LegalMoves[i].rel_pos);
							nMarks++;
						}
						break;
				}
			}
			Marked_Stone_Position=p_nMovePos;
			return nMarks;
		}

		/// <summary>
		/// Restores the stone's plain colour and clears only marks of the type expected at each
		/// offset, without checking which stone stands at p_nMovePos.
		/// </summary>
		public int UNMarkPossibleMoves(BoardState p_PlayerToMove, int p_nMovePos)
		{
			int nMarkRemovals=0;

			switch(p_PlayerToMove)
			{
				case BoardState.White:SetBlock(BoardState.White,p_nMovePos);break;
				case BoardState.Black:SetBlock(BoardState.Black,p_nMovePos);break;
			}
			for (int i=0; i<LegalMoves.Length; i++)
			{
				switch (LegalMoves[i].JumpOrNeighbourMove)
				{
					case MoveType.JumpMove:
						if (BoardPosition[p_nMovePos+LegalMoves[i].rel_pos]==BoardState.EmptyMarkAsJump)
						{
							SetBlock(BoardState.Empty,p_nMovePos+LegalMoves[i].rel_pos);
							nMarkRemovals++;
						}
						break;
					case MoveType.NeighbourMove:
						if (BoardPosition[p_nMovePos+LegalMoves[i].rel_pos]==BoardState.EmptyMarkAsMoveSpace)
						{
							SetBlock(BoardState.Empty,p_nMovePos+LegalMoves[i].rel_pos);
							nMarkRemovals++;
						}
						break;
				}
			}
			Marked_Stone_Position=0 ;
			return nMarkRemovals;
		}

		/// <summary>
		/// Does nothing unless the target is empty or marked, so it may be called while marks are
		/// shown. Converts adjacent stones of the other colour, recording them for
		/// TakeBackLastMove, then rescores.
		/// </summary>
		public void DoMove(Move themove)
		{
			if (BoardPosition[themove.toPos]!=BoardState.Empty && BoardPosition[themove.toPos]!=BoardState.EmptyMarkAsJump && BoardPosition[themove.toPos]!=BoardState.EmptyMarkAsMoveSpace)
			{
				return ;
			}
			if (themove.JumpOrNeighbourMove==MoveType.JumpMove)
			{
				SetBlock(BoardState.Empty, themove.fromPos);
			}
			SetBlock(themove.PlayerToMove, themove.toPos);
			int themovechangeindex=0;
			for (int i=16; i<LegalMoves.Length; i++)
			{
				if (BoardPosition[themove.toPos+LegalMoves[i].rel_pos]==BoardState.Black || BoardPosition[themove.toPos+LegalMoves[i].rel_pos]==BoardState.White)
				{
					if (BoardPosition[themove.toPos+LegalMoves[i].rel_pos]!=themove.PlayerToMove && themove.toPos+LegalMoves[i].rel_pos!=themove.fromPos)
					{
						themove.changes[themovechangeindex].WhiteOrBlack=BoardPosition[themove.toPos+LegalMoves[i].rel_pos];
						themove.changes[themovechangeindex].rel_pos=LegalMoves[i].rel_pos;
						themovechangeindex++;
						SetBlock(themove.PlayerToMove, themove.toPos+LegalMoves[i].rel_pos);
					}
				}
			}
			themove.changes[themovechangeindex].WhiteOrBlack=BoardState.Block;
			MoveList.Add(themove);
			ScoreCount();
			// The turn passes only if the opponent has a move; otherwise the same side moves
			// again, and if it has none either, the game ends.
			if (CountLegalMoves(themove.PlayerToMove == BoardState.White ? BoardState.Black : BoardState.White) > 0)
			{
				PlayerToMove = themove.PlayerToMove == BoardState.White ? BoardState.Black : BoardState.White;
			}
			else
			{
				if (CountLegalMoves(themove.PlayerToMove) == 0)
				{
					GameEnd = true;
				}
			}
			
			

		}
		/// <summary>
		/// Undoes the newest MoveList entry: clears the target, restores converted stones up to the
		/// Block entry and puts the stone back on fromPos, which a step never emptied. Does nothing
		/// when the list is empty.
		/// </summary>
		public void TakeBackLastMove()
		{
			if (MoveList.Count>0)
			{
				Move themove = (Move)MoveList[MoveList.Count-1];
				SetBlock(BoardState.Empty, themove.toPos);
				for (int i=0; i<9; i++)
				{
					if (themove.changes[i].WhiteOrBlack==BoardState.Block)
					{
						break;
					}
					SetBlock(themove.changes[i].WhiteOrBlack, themove.toPos+themove.changes[i].rel_pos);
				}
				SetBlock(themove.PlayerToMove, themove.fromPos);
				if (CountLegalMoves(themove.PlayerToMove)>0)
				{
					PlayerToMove=themove.PlayerToMove;
				}
				MoveList.Remove(themove);
				ScoreCount();
				GameEnd=false;
			
			}
		}
		/// <summary>
		/// Counts stone-target pairs, so a square beside two stones counts twice; the callers here
		/// only compare the count with zero. Marked squares are not Empty and are not counted.
		/// </summary>
		public int CountLegalMoves (BoardState p_PlayerToMove)
		{
			int nLegalMovesCount=0;
			for (int i=20; i<=90; i+=10)
			{
				for (int j=2; j<=9; j=j+1)
				{
					if (BoardPosition[j+i]==p_PlayerToMove)
					{
						for (int k=LegalMoves.Length-1; k>=0; k--)
						{
							switch (LegalMoves[k].JumpOrNeighbourMove)
							{
								case MoveType.JumpMove:
									if (BoardPosition[j+i+LegalMoves[k].rel_pos]==BoardState.Empty)
									{
										nLegalMovesCount++;
									}
									break;
								case MoveType.NeighbourMove:
									if (BoardPosition[j+i+LegalMoves[k].rel_pos]==BoardState.Empty)
									{
										nLegalMovesCount++;
									}
									break;
							}
						}
					}
				}
			}
			return nLegalMovesCount;
		}
		/// <summary>
		/// Maps a cell to 0..63 as 8*(row-2)+(column-2), so 99 gives 63 and 22 gives 0;
		/// GetPositionFromIndex inverts it, turning 63 back into 7*10+7+22=99.
		/// </summary>
		public int GetIndexFromPosition(int pos)
		{
			return (pos/10-2)+7*(pos/10-2)+(pos%10-2);
		}
		public int GetPositionFromIndex(int idx)
		{
			return idx/8*10+idx%8+22;
		}

	}
}
