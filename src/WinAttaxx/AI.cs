/*
 * Searches for a computer move by playing and taking back moves directly on a shared Board while
 * keeping a running White-minus-Black stone count. GenerateLegalMoves builds candidates,
 * MakeNextMove applies one and records captured stones in its changes list, and UnmakeMove
 * restores the position from that list. Each make must therefore be undone, in reverse order,
 * before the board is used for anything else. PVS drives these calls as a negamax search and
 * stores the best move per ply, while GetAvgMove picks a middling move from one-ply scores.
 */
using System;
using System.Collections;

namespace WinAttaxx
{
	public class AI
	{
		/// <summary>
		/// CompareTo orders by val, so ArrayList.Sort puts the lowest score first.
		/// </summary>
		public class AIMove:Board.Move,IComparable
		{
			public int val;

			public int CompareTo(Object obj) 
			{
				AIMove someotheramove=(AIMove)obj;
				return val.CompareTo(someotheramove.val);
			}

		}

		private Board m_Board;
		
		private System.Random RandomClass = new Random();

		private int MaxDepth;
		/// <summary>
		/// White stones minus Black stones, kept current only by MakeNextMove and UnmakeMove;
		/// changing the board any other way after construction leaves it stale.
		/// </summary>
		private int Eval;
		private BoardState CalcForWhiteOrBlack;
		/// <summary>
		/// Best move per ply, indexed by remaining depth, so search depth must stay below 10; entry
		/// MaxDepth is the root choice.
		/// </summary>
		private AIMove[] Bestmoves= new AIMove[10];

		/// <summary>
		/// Keeps a reference to the board, so searches alter it in place and must finish before
		/// anything else reads it.
		/// </summary>
		public AI(Board b)
		{
			m_Board=b;
			m_Board.ScoreCount();
			CalcForWhiteOrBlack=b.PlayerToMove;

			Eval=m_Board.BoardScore.White-m_Board.BoardScore.Black;
		}

		/// <summary>
		/// Updates Eval incrementally: a jump removes the origin stone (-1 for White), each capture
		/// swings 2 and the placed stone adds 1, so a White neighbour move taking two Black stones
		/// adds 5. Offset 0, one of the nine scanned, is the still-empty target and is never
		/// recorded; a Block entry ends the recorded captures.
		/// </summary>
		public AIMove MakeNextMove(AIMove themove)
		{
			if (themove.JumpOrNeighbourMove==Board.MoveType.JumpMove)
			{
				m_Board.BoardPosition[themove.fromPos]=BoardState.Empty;
				Eval+=(themove.PlayerToMove==BoardState.White ?  -1 : 1);
			}
			int themovechangeindex=0;
			for (int i=-11; i<10; i+=10)
			{

				for (int j=0; j<3; j++)
				{
					if (m_Board.BoardPosition[themove.toPos+(i+j)]==BoardState.Black || m_Board.BoardPosition[themove.toPos+(i+j)]==BoardState.White)
					{
						if (m_Board.BoardPosition[themove.toPos+(i+j)]!=m_Board.PlayerToMove )
						{
							themove.changes[themovechangeindex].WhiteOrBlack=m_Board.BoardPosition[themove.toPos+(i+j)];
							themove.changes[themovechangeindex].rel_pos=i+j;
							themovechangeindex++;
							m_Board.BoardPosition[themove.toPos+(i+j)]=themove.PlayerToMove;
							Eval+=(themove.PlayerToMove==BoardState.White ? 2 : -2);

						}
					}
				}
			}
			themove.changes[themovechangeindex].WhiteOrBlack=BoardState.Block;
			m_Board.BoardPosition[themove.toPos]=themove.PlayerToMove;
			Eval+=(themove.PlayerToMove==BoardState.White ? 1 : -1);
			m_Board.PlayerToMove=themove.PlayerToMove==BoardState.White ? BoardState.Black : BoardState.White;

			
			return themove;
		}
		/// <summary>
		/// Undoes the move last applied with MakeNextMove, restoring captures up to the Block
		/// entry; setting the origin square changes nothing after a neighbour move, and only a jump
		/// regains the 1 it cost.
		/// </summary>
		public AIMove UnmakeMove(AIMove themove)
		{
			m_Board.BoardPosition[themove.toPos]=BoardState.Empty;
			Eval+=(themove.PlayerToMove==BoardState.White ?  -1 : 1);

			for (int i=0; i<9; i++)
			{
				if (themove.changes[i].WhiteOrBlack==BoardState.Block)
				{
					break;
				}
				m_Board.BoardPosition[themove.toPos+themove.changes[i].rel_pos]=themove.changes[i].WhiteOrBlack;
				Eval+=(themove.PlayerToMove==BoardState.White ?  -2 : 2);

			}
			m_Board.BoardPosition[themove.fromPos]=themove.PlayerToMove;
			if (themove.JumpOrNeighbourMove==Board.MoveType.JumpMove)
			{
				Eval+=(themove.PlayerToMove==BoardState.White ?  1 : -1);
			}
			m_Board.PlayerToMove=themove.PlayerToMove;


			return themove;
		}


		/// <summary>
		/// The -1000..1000 window exceeds any score, since 64 stones bound even the tenfold
		/// game-over value to ±640; depthsearch must be 1 to 9 for a move to be stored.
		/// </summary>
		public AIMove GetBestMove(int depthsearch, AIMove Bestmove)
		{
			MaxDepth = depthsearch;
			PVS(-1000,1000,MaxDepth);
			return Bestmoves[MaxDepth];
		}

		public AIMove[] GetBestMoves(int depthsearch, AIMove Bestmove)
		{
			MaxDepth = depthsearch;
			PVS(-1000,1000,MaxDepth);
			return Bestmoves; 
		}

		
		private AIMove AlphaBeta(int depth, int alpha, int beta,AIMove somemove) 
		{

			int score;
			int bestindex=0;
			if (depth == 0)
			{
				somemove.val = CalcForWhiteOrBlack==BoardState.White ?  (MaxDepth % 2 == 1 ? -Eval : Eval ) :  (MaxDepth % 2 == 1 ? Eval : -Eval);
				return somemove;
			}
  
			ArrayList legalmoves = GenerateLegalMoves(m_Board.PlayerToMove);
	
			if (legalmoves.Count == 0) 
			{
				somemove.val = 10 * (CalcForWhiteOrBlack==BoardState.White ?  (depth % 2 == 0 ? -Eval : Eval ) :  (depth % 2 == 0 ? Eval : -Eval));
				return somemove;
			}

			for (int i=0; i < legalmoves.Count; i++ ) {
				MakeNextMove((AIMove)legalmoves[i]);
				score = -AlphaBeta(depth - 1, -beta, -alpha,(AIMove)legalmoves[i]).val;
				UnmakeMove((AIMove)legalmoves[i]);
				if (score >= beta) 
				{
					somemove=(AIMove)legalmoves[i];
					somemove.val=beta;
					return somemove;
				}
				if (score > alpha) 
				{
					bestindex=i;
					alpha = score;
				}
			}
			somemove= (AIMove)legalmoves[bestindex];
			somemove.val=alpha;
			return somemove;

		}

		private ArrayList ScoreLegalMoves()
		{
			ArrayList legalmoves = GenerateLegalMoves(m_Board.PlayerToMove);
	
			for (int i=0; i < legalmoves.Count; i++ ) 
			{
				MakeNextMove((AIMove)legalmoves[i]);
				((AIMove)legalmoves[i]).val = CalcForWhiteOrBlack==BoardState.White ?  Eval :  -Eval;
				UnmakeMove((AIMove)legalmoves[i]);
			}
			return legalmoves;
		}

		/// <summary>
		/// Sorts one-ply scores high to low, halves the number of distinct score levels, and
		/// returns the last move before that level begins. For scores 5,5,3,1 there are 3 levels
		/// and AvgIndex is 1; the level first changes at index 2, so index 1 (a 5) is returned. At
		/// least one legal move is required.
		/// </summary>
		public AIMove GetAvgMove()
		{
			ArrayList legalmoves = ScoreLegalMoves();
			legalmoves.Sort();
			legalmoves.Reverse();
			int scorecount=1;
			int lastscore=((AIMove)legalmoves[0]).val; 
			for (int i=1; i < legalmoves.Count; i++ ) 
			{
				if (((AIMove)legalmoves[i]).val!=lastscore)
				{
					lastscore=((AIMove)legalmoves[i]).val;
					scorecount++;
				}
			}
			int AvgIndex = scorecount/2;
			int returnindex=0;
			scorecount=0;
			lastscore=((AIMove)legalmoves[0]).val;
			// If even the best score is below -8, the best move is returned.
			if (lastscore < -8)
			{
				return ((AIMove)legalmoves[0]);
			}
			for (int i=1; i < legalmoves.Count; i++ )
			{
				if (((AIMove)legalmoves[i]).val!=lastscore)
				{
					lastscore=((AIMove)legalmoves[i]).val;
					scorecount++;
				}
				if (scorecount==AvgIndex) 
				{
					returnindex = i-1;
					break;
				}
			}
			return ((AIMove)legalmoves[returnindex]);
		}


		/// <summary>
		/// Searches the first move with the full window and later ones with a null window just
		/// above the current score, re-searching with (b, beta) only when a move beats the score
		/// while staying below beta. Only a strictly better move replaces the stored best, so ties
		/// keep the earlier one.
		/// </summary>
		private int PVS(int alpha, int beta, int ply) 
		{
			int score;
			if (ply == 0) 
			{
				// Signed for the side to move at the leaf: with the AI as White and MaxDepth even,
				// White moves there and gets +Eval.
				return CalcForWhiteOrBlack==BoardState.White ?  (MaxDepth % 2 == 1 ? -Eval : Eval ) :  (MaxDepth % 2 == 1 ? Eval : -Eval);
			}
  
			ArrayList legalmoves = GenerateLegalMoves(m_Board.PlayerToMove);
	
			// A stuck side scores ten times its Eval if the opponent is stuck too, since the game
			// is over; otherwise it scores its Eval less the opponent's move count.
			if (legalmoves.Count == 0) 
			{
				BoardState Opponent = m_Board.PlayerToMove == BoardState.White ?  BoardState.Black : BoardState.White;
				legalmoves = GenerateLegalMoves(Opponent);
				int EvalForPlayerToMove = m_Board.PlayerToMove == BoardState.White ? Eval : -Eval;
				if(legalmoves.Count == 0)
				{
					return 10 * EvalForPlayerToMove;
				}
				return EvalForPlayerToMove - legalmoves.Count;
			}
			
			AIMove backupmove;
			int i=0;
			int a = alpha;

			int b;
			score=-1000;
			backupmove = (AIMove)legalmoves[0];
			MakeNextMove(backupmove);
			score = -PVS(-beta,-alpha,ply-1);
			UnmakeMove(backupmove);
			Bestmoves[ply]= backupmove;
			if (score < beta )
			{
				while (i<(legalmoves.Count-1))
				{
					i++;
					backupmove = (AIMove)legalmoves[i];
					MakeNextMove(backupmove);
					b=-PVS(-score-1,-score,ply-1);
					UnmakeMove(backupmove);
					if (b>score)
					{
						score =b;
						Bestmoves[ply]= backupmove;
						if (b>=a){a=b;}
						if (b>=beta){break;}
						if (b<beta)
						{
							MakeNextMove(backupmove);
							b = -PVS(-beta,-b,ply-1);
							UnmakeMove(backupmove);
						}
						if (b>score)
						{
							score = b;
							Bestmoves[ply]= backupmove;
							if (b>=a){a=b;}
							if (b>=beta){break;}
						}
					}
				}
			}
		return score;
		}

		/// <summary>
		/// Yields one move per stone and empty target, so a square beside two stones appears twice.
		/// Neighbour moves go to the front or back at random; because PVS keeps the first of tied
		/// moves, this varies the choice among equal ones.
		/// </summary>
		public ArrayList GenerateLegalMoves (BoardState p_PlayerToMove)
		{
			ArrayList legalmoves = new ArrayList();
			AIMove themove;
			for (int i=20; i<=90; i+=10)
			{
				for (int j=2; j<=9; j=j+1)
				{
					if (m_Board.BoardPosition[j+i]==p_PlayerToMove)
					{
						for (int k=m_Board.LegalMoves.Length-1; k>=0; k--)
						{
							switch (m_Board.LegalMoves[k].JumpOrNeighbourMove)
							{
								case Board.MoveType.JumpMove:
									if (m_Board.BoardPosition[j+i+m_Board.LegalMoves[k].rel_pos]==BoardState.Empty)
									{
										themove = new AIMove();
										themove.fromPos = j+i;
										themove.toPos = j+i+m_Board.LegalMoves[k].rel_pos;
										themove.JumpOrNeighbourMove = Board.MoveType.JumpMove;
										themove.PlayerToMove = m_Board.PlayerToMove;
										legalmoves.Add(themove);
									}
									break;
								case Board.MoveType.NeighbourMove:
									if (m_Board.BoardPosition[j+i+m_Board.LegalMoves[k].rel_pos]==BoardState.Empty)
									{
										themove = new AIMove();
										themove.fromPos = j+i;
										themove.toPos = j+i+m_Board.LegalMoves[k].rel_pos;
										themove.JumpOrNeighbourMove = Board.MoveType.NeighbourMove;
										themove.PlayerToMove = m_Board.PlayerToMove;
										if (RandomClass.NextDouble() < 0.5)
										{
											legalmoves.Add(themove);
										}
										else
										{
											legalmoves.Insert(0,themove);
										}
									}
									break;
							}
						}
					}
				}
			}
			return	legalmoves;
		}
	}

	
}
