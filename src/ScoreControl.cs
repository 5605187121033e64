/*
 * Keeps a ten-frame bowling score sheet. After each roll, updateScoreCurrent reads the frame, the
 * roll and the pin count from the static Stt fields, stores them in one ScoreDTO per frame, and
 * writes marks and totals into a 31-cell text grid. Strike and spare bonuses are added to earlier
 * frames' totals as later rolls arrive, so the calls must come one per roll, in order.
 * showPanelGameover sums the ten totals, keeps the higher of that sum and the stored best in CSDL,
 * and reports the best to GameServiceController. hidePanel clears the grid and the stored rolls,
 * and Start must run first because it creates the ScoreDTO objects every other method uses.
 */
using UnityEngine;
using UnityEngine.UI;
using Plugin;

public class ScoreControl : MonoBehaviour {
	/// <summary>
	/// Shown by showPanelGameover and hidden by hidePanel, together with the two score texts.
	/// </summary>
	public GameObject panelgameover;//khung điểm số
	/// <summary>
	/// Shows the sum of the ten frame totals at game over.
	/// </summary>
	public GUIText t_scorecurrent;
	/// <summary>
	/// Shows the best score stored in CSDL, read after it may have been raised.
	/// </summary>
	public GUIText t_scorehight;
	/// <summary>
	/// World-space anchors that Start converts to viewport positions for the two GUIText labels.
	/// </summary>
	public Transform pos_scorecurrent;
	public Transform pos_scorehight;
	public EffectScoreAnimation effectScore;

	/// <summary>
	/// Grid layout: frame n (1 to 10) uses cells 3(n-1) for the first roll, 3(n-1)+1 for the second
	/// roll or the X or / mark, and 3(n-1)+2 for the frame total. Cell 29 holds the tenth frame's
	/// total after the bonus roll, and cell 30 holds the bonus roll itself, so the indexing needs
	/// at least 31 entries.
	/// </summary>
	public Text[] score_turn = new Text[31];
	/// <summary>
	/// Entry n-1 belongs to frame n. Trangthai is 1 after a strike, 2 after a spare, and 0
	/// otherwise, and Tongdiem accumulates the frame's pins plus any bonus rolls.
	/// </summary>
	private ScoreDTO[] lst_diemso = new ScoreDTO[10];
	
	void Start()
	{
		for (int i=0;i<score_turn.Length;i++) score_turn[i].text = string.Empty;//reset bảng điểm
		// The array starts with null elements, so each ScoreDTO is created here before any roll or
		// the game-over sum can read it. hidePanel later reuses these same objects.
		for (int i=0;i<lst_diemso.Length;i++) lst_diemso[i] = new ScoreDTO();

		// Font size scales with screen width. With scalefont at its initial 0.02 on a
		// 1080-pixel-wide screen, 1080 × 0.02 × 3 = 64.8, which truncates to 64.
		t_scorecurrent.fontSize = (int)(Screen.width*Stt.scalefont*3);
		t_scorehight.fontSize = (int)(Screen.width*Stt.scalefont*3);
		// GUIText positions are in viewport space (0 to 1), so the world anchor is projected
		// through the main camera rather than copied.
		t_scorecurrent.transform.position = Camera.main.WorldToViewportPoint(pos_scorecurrent.position);
		t_scorehight.transform.position = Camera.main.WorldToViewportPoint(pos_scorehight.position);
	}

	/// <summary>
	/// Shows the game-over panel and computes the final score from the frame totals built up by
	/// updateScoreCurrent.
	/// </summary>
	public void showPanelGameover()
	{
		panelgameover.SetActive(true);
		t_scorecurrent.enabled = true;
		t_scorehight.enabled = true;
		int score = 0;
		// Adds up the running totals, bonuses included. Frames that were never played still hold 0
		// and add nothing.
		for (int i=0;i<lst_diemso.Length;i++) score += lst_diemso[i].Tongdiem;
		t_scorecurrent.text = score+string.Empty;
		// Raises the stored best only when beaten. For example, a sum of 150 against a stored 120
		// stores 150, while a sum of 100 leaves 120 in place.
		if(score>CSDL.getIPlayPref(CSDL.score)) CSDL.setIPlayPref(CSDL.score,score);
		t_scorehight.text = CSDL.getIPlayPref(CSDL.score)+string.Empty;
		// Reports the stored best, not this game's sum, so a weaker game reports the same best
		// again.
		GameServiceController.instance.ReportScore(CSDL.getIPlayPref(CSDL.score));
	}

	public void hidePanel()
	{
		// Resets the sheet for a new game.
		panelgameover.SetActive(false);
		t_scorecurrent.enabled = false;
		t_scorehight.enabled = false;
		for (int i=0;i<score_turn.Length;i++) score_turn[i].text = string.Empty;//reset bảng điểm
		// Zeroes the existing objects in place instead of replacing them, so the array set up in
		// Start stays filled.
		for (int i=0;i<lst_diemso.Length;i++) 
		{
			lst_diemso[i].Diemso1 = 0;
			lst_diemso[i].Diemso2 = 0;
			lst_diemso[i].Tongdiem = 0;
			lst_diemso[i].Trangthai = 0;
		}
	}

	/// <summary>
	/// Called once per roll. It branches on Stt.frame and Stt.turn, then treats Stt.pin_number as
	/// the pins knocked by this roll alone. Each frame block records its own roll and then credits
	/// the bonus owed to the one or two frames before it.
	/// </summary>
	public void updateScoreCurrent()
	{
		//1st frame
		if (Stt.frame == 1) 
		{
			// First roll of frame 1: there is no earlier frame to credit.
			if(Stt.turn == 1)
			{
				// An open first roll records only Diemso1. The frame total stays unset until the
				// second roll.
				if(Stt.pin_number<10)
				{
					lst_diemso[0].Diemso1 = Stt.pin_number;
					score_turn[0].text = lst_diemso[0].Diemso1+string.Empty;
					// The effect label is chosen by the roll: "fail" for zero pins, "normal" for 1
					// to 9, "perfect" for a strike and "good" for a spare.
					if(Stt.pin_number==0) effectScore.setTrangThai("fail");
					else effectScore.setTrangThai("normal");
				}
				else if(Stt.pin_number==10)
				{
					// Strike: the total starts at 10 and waits for the next two rolls as bonus.
					// The X goes in the second-roll cell and the total cell stays blank for now.
					lst_diemso[0].Tongdiem = 10;
					lst_diemso[0].Trangthai = 1;
					score_turn[1].text = "X";
					effectScore.setTrangThai("perfect");
				}
			}

			if(Stt.turn == 2)
			{
				// The second roll is judged by its sum with the first roll. An open frame falls
				// below 10, a spare equals 10, and a sum above 10 matches neither branch.
				if(Stt.pin_number+lst_diemso[0].Diemso1<10)
				{
					lst_diemso[0].Diemso2 = Stt.pin_number;
					// Example: rolls of 3 then 4 give a total of 7, and cells 0, 1 and 2 show 3, 4
					// and 7.
					lst_diemso[0].Tongdiem = lst_diemso[0].Diemso1+lst_diemso[0].Diemso2;
					score_turn[1].text = lst_diemso[0].Diemso2+string.Empty;
					score_turn[2].text = lst_diemso[0].Tongdiem+string.Empty;
					if(Stt.pin_number==0) effectScore.setTrangThai("fail");
					else effectScore.setTrangThai("normal");
				}
				else if((Stt.pin_number+lst_diemso[0].Diemso1)==10)
				{
					// Spare, for example 6 then 4: the total is 10 until the next roll is added.
					// The / replaces the second-roll digit.
					lst_diemso[0].Tongdiem = 10;
					lst_diemso[0].Trangthai = 2;
					score_turn[1].text = "/";
					effectScore.setTrangThai("good");
				}
			}
		}

		//2nd frame
		if (Stt.frame == 2) 
		{
			// Frame 2 follows the same recording steps using entry 1 and cells 3 to 5, then
			// credits frame 1's bonus.
			if(Stt.turn == 1)
			{
				if(Stt.pin_number<10)
				{
					lst_diemso[1].Diemso1 = Stt.pin_number;
					score_turn[3].text = lst_diemso[1].Diemso1+string.Empty;
					if(Stt.pin_number==0) effectScore.setTrangThai("fail");
					else effectScore.setTrangThai("normal");
				}
				else if(Stt.pin_number==10)
				{
					lst_diemso[1].Tongdiem = 10;
					lst_diemso[1].Trangthai = 1;
					score_turn[4].text = "X";
					effectScore.setTrangThai("perfect");
				}
				
				// A strike in frame 1 gets its first bonus here but is not yet shown, since a
				// second bonus is still owed. A spare gets its only bonus and is shown at once:
				// 6/4 followed by 8 shows 18 in cell 2.
				if(lst_diemso[0].Trangthai==1) lst_diemso[0].Tongdiem+= Stt.pin_number;
				else if(lst_diemso[0].Trangthai==2)
				{
					lst_diemso[0].Tongdiem+= Stt.pin_number;
					score_turn[2].text = lst_diemso[0].Tongdiem+string.Empty;
				}
			}

			if(Stt.turn == 2)
			{
				if(Stt.pin_number+lst_diemso[1].Diemso1<10)
				{
					lst_diemso[1].Diemso2 = Stt.pin_number;
					lst_diemso[1].Tongdiem = lst_diemso[1].Diemso1+lst_diemso[1].Diemso2;
					score_turn[4].text = lst_diemso[1].Diemso2+string.Empty;
					score_turn[5].text = lst_diemso[1].Tongdiem+string.Empty;
					if(Stt.pin_number==0) effectScore.setTrangThai("fail");
					else effectScore.setTrangThai("normal");
				}
				else if((Stt.pin_number+lst_diemso[1].Diemso1)==10)
				{
					lst_diemso[1].Tongdiem = 10;
					lst_diemso[1].Trangthai = 2;
					score_turn[4].text = "/";
					effectScore.setTrangThai("good");
				}
				
				// The second roll of frame 2 completes a frame 1 strike's two-roll bonus, so its
				// total is displayed. Example: X, then 3 and 4, gives 10 + 3 + 4 = 17 in cell 2.
				if(lst_diemso[0].Trangthai==1)
				{
					lst_diemso[0].Tongdiem+= Stt.pin_number;
					score_turn[2].text = lst_diemso[0].Tongdiem+string.Empty;
				}
			}
		}

		//3rd frame
		if (Stt.frame == 3) 
		{
			if(Stt.turn == 1)
			{
				if(Stt.pin_number<10)
				{
					lst_diemso[2].Diemso1 = Stt.pin_number;
					score_turn[6].enabled = true;
					score_turn[6].text = lst_diemso[2].Diemso1+string.Empty;
					if(Stt.pin_number==0) effectScore.setTrangThai("fail");
					else effectScore.setTrangThai("normal");
				}
				else if(Stt.pin_number==10)
				{
					lst_diemso[2].Tongdiem = 10;
					lst_diemso[2].Trangthai = 1;
					score_turn[7].text = "X";
					effectScore.setTrangThai("perfect");
				}
				
				// From frame 3 on, a first roll can owe bonus to two frames. If the previous frame
				// was a strike it gets its first bonus, and if the frame before that was also a
				// strike it gets its second, final bonus and is shown. Example: X, X, then 7 makes
				// frame 1 10 + 10 + 7 = 27 in cell 2.
				if(lst_diemso[1].Trangthai==1)
				{
					lst_diemso[1].Tongdiem+= Stt.pin_number;
					if(lst_diemso[0].Trangthai==1)
					{
						lst_diemso[0].Tongdiem+= Stt.pin_number;
						score_turn[2].text = lst_diemso[0].Tongdiem+string.Empty;
					}
				}
				else if(lst_diemso[1].Trangthai==2)
				{
					// A spare in frame 2 is completed by this single roll and shown in cell 5.
					lst_diemso[1].Tongdiem+= Stt.pin_number;
					score_turn[5].text = lst_diemso[1].Tongdiem+string.Empty;
				}
			}

			if(Stt.turn == 2)
			{
				if(Stt.pin_number+lst_diemso[2].Diemso1<10)
				{
					lst_diemso[2].Diemso2 = Stt.pin_number;
					lst_diemso[2].Tongdiem = lst_diemso[2].Diemso1+lst_diemso[2].Diemso2;
					score_turn[7].text = lst_diemso[2].Diemso2+string.Empty;
					score_turn[8].text = lst_diemso[2].Tongdiem+string.Empty;
					if(Stt.pin_number==0) effectScore.setTrangThai("fail");
					else effectScore.setTrangThai("normal");
				}
				else if((Stt.pin_number+lst_diemso[2].Diemso1)==10)
				{
					lst_diemso[2].Tongdiem = 10;
					lst_diemso[2].Trangthai = 2;
					score_turn[7].text = "/";
					effectScore.setTrangThai("good");
				}
				
				// A strike in frame 2 gets its second bonus from this roll. Example: X, X, then 7
				// and 2 leaves frame 2 at 10 + 7 + 2 = 19 in cell 5.
				if(lst_diemso[1].Trangthai==1)
				{
					lst_diemso[1].Tongdiem+= Stt.pin_number;
					score_turn[5].text = lst_diemso[1].Tongdiem+string.Empty;
				}
			}
		}

		//4th frame
		if (Stt.frame == 4) 
		{
			// Frames 4 to 9 repeat the frame 3 pattern. Frame n writes entry n-1 and cells 3(n-1)
			// to 3(n-1)+2, and credits entries n-2 and n-3 from the same roll.
			if(Stt.turn == 1)
			{
				if(Stt.pin_number<10)
				{
					lst_diemso[3].Diemso1 = Stt.pin_number;
					score_turn[9].text = lst_diemso[3].Diemso1+string.Empty;
					if(Stt.pin_number==0) effectScore.setTrangThai("fail");
					else effectScore.setTrangThai("normal");
				}
				else if(Stt.pin_number==10)
				{
					lst_diemso[3].Tongdiem = 10;
					lst_diemso[3].Trangthai = 1;
					score_turn[10].text = "X";
					effectScore.setTrangThai("perfect");
				}
				
				// Three strikes in a row complete the first of them. With X in frames 3, 4 and 5,
				// frame 3 reaches 10 + 10 + 10 = 30, shown in cell 8 during frame 5.
				if(lst_diemso[2].Trangthai==1)
				{
					lst_diemso[2].Tongdiem+= Stt.pin_number;
					if(lst_diemso[1].Trangthai==1)
					{
						lst_diemso[1].Tongdiem+= Stt.pin_number;
						score_turn[5].text = lst_diemso[1].Tongdiem+string.Empty;
					}
				}
				else if(lst_diemso[2].Trangthai==2)
				{
					lst_diemso[2].Tongdiem+= Stt.pin_number;
					score_turn[8].text = lst_diemso[2].Tongdiem+string.Empty;
				}
			}

			if(Stt.turn == 2)
			{
				// For example, 5 then 4 takes this open branch with a total of 9 in cell 11, while
				// 5 then 5 takes the spare branch below.
				if((Stt.pin_number+lst_diemso[3].Diemso1)<10)
				{
					lst_diemso[3].Diemso2 = Stt.pin_number;
					lst_diemso[3].Tongdiem = lst_diemso[3].Diemso1+lst_diemso[3].Diemso2;
					score_turn[10].text = lst_diemso[3].Diemso2+string.Empty;
					score_turn[11].text = lst_diemso[3].Tongdiem+string.Empty;
					if(Stt.pin_number==0) effectScore.setTrangThai("fail");
					else effectScore.setTrangThai("normal");
				}
				else if((Stt.pin_number+lst_diemso[3].Diemso1)==10)
				{
					lst_diemso[3].Tongdiem = 10;
					lst_diemso[3].Trangthai = 2;
					score_turn[10].text = "/";
					effectScore.setTrangThai("good");
				}
				
				// Only the previous frame can still be owed bonus on a second roll. The frame two
				// back already got its last bonus on this frame's first roll.
				if(lst_diemso[2].Trangthai==1)
				{
					lst_diemso[2].Tongdiem+= Stt.pin_number;
					score_turn[8].text = lst_diemso[2].Tongdiem+string.Empty;
				}
			}
		}

		//5th frame
		if (Stt.frame == 5) 
		{
			if(Stt.turn == 1)
			{
				if(Stt.pin_number<10)
				{
					lst_diemso[4].Diemso1 = Stt.pin_number;
					score_turn[12].text = lst_diemso[4].Diemso1+string.Empty;
					if(Stt.pin_number==0) effectScore.setTrangThai("fail");
					else effectScore.setTrangThai("normal");
				}
				else if(Stt.pin_number==10)
				{
					lst_diemso[4].Tongdiem = 10;
					lst_diemso[4].Trangthai = 1;
					score_turn[13].text = "X";
					effectScore.setTrangThai("perfect");
				}
				
				// Frame 5's first roll: a strike in frame 4 is credited, and a strike in frame 3
				// before it is finished and redrawn in cell 8.
				if(lst_diemso[3].Trangthai==1)
				{
					lst_diemso[3].Tongdiem+= Stt.pin_number;
					if(lst_diemso[2].Trangthai==1)
					{
						lst_diemso[2].Tongdiem+= Stt.pin_number;
						score_turn[8].text = lst_diemso[2].Tongdiem+string.Empty;
					}
				}
				else if(lst_diemso[3].Trangthai==2)
				{
					// Example: 7/3 in frame 4 and a first roll of 5 here show 15 in cell 11.
					lst_diemso[3].Tongdiem+= Stt.pin_number;
					score_turn[11].text = lst_diemso[3].Tongdiem+string.Empty;
				}
			}
			
			if(Stt.turn == 2)
			{
				if(Stt.pin_number+lst_diemso[4].Diemso1<10)
				{
					lst_diemso[4].Diemso2 = Stt.pin_number;
					lst_diemso[4].Tongdiem = lst_diemso[4].Diemso1+lst_diemso[4].Diemso2;
					score_turn[13].text = lst_diemso[4].Diemso2+string.Empty;
					score_turn[14].text = lst_diemso[4].Tongdiem+string.Empty;
					if(Stt.pin_number==0) effectScore.setTrangThai("fail");
					else effectScore.setTrangThai("normal");
				}
				else if((Stt.pin_number+lst_diemso[4].Diemso1)==10)
				{
					lst_diemso[4].Tongdiem = 10;
					lst_diemso[4].Trangthai = 2;
					score_turn[13].text = "/";
					effectScore.setTrangThai("good");
				}
				
				// The second roll of frame 5 finishes a frame 4 strike. Example: X, then 2 and 6,
				// shows 18 in cell 11.
				if(lst_diemso[3].Trangthai==1)
				{
					lst_diemso[3].Tongdiem+= Stt.pin_number;
					score_turn[11].text = lst_diemso[3].Tongdiem+string.Empty;
				}
			}
		}

		//6th frame
		if (Stt.frame == 6) 
		{
			if(Stt.turn == 1)
			{
				if(Stt.pin_number<10)
				{
					lst_diemso[5].Diemso1 = Stt.pin_number;
					score_turn[15].text = lst_diemso[5].Diemso1+string.Empty;
					if(Stt.pin_number==0) effectScore.setTrangThai("fail");
					else effectScore.setTrangThai("normal");
				}
				else if(Stt.pin_number==10)
				{
					lst_diemso[5].Tongdiem = 10;
					lst_diemso[5].Trangthai = 1;
					score_turn[16].text = "X";
					effectScore.setTrangThai("perfect");
				}
				
				// The same double-strike chain, shifted: entries 4 and 3, with frame 4's total in
				// cell 11.
				if(lst_diemso[4].Trangthai==1)
				{
					lst_diemso[4].Tongdiem+= Stt.pin_number;
					if(lst_diemso[3].Trangthai==1)
					{
						lst_diemso[3].Tongdiem+= Stt.pin_number;
						score_turn[11].text = lst_diemso[3].Tongdiem+string.Empty;
					}
				}
				else if(lst_diemso[4].Trangthai==2)
				{
					// Example: a spare in frame 5 and 8 here give 18 in cell 14.
					lst_diemso[4].Tongdiem+= Stt.pin_number;
					score_turn[14].text = lst_diemso[4].Tongdiem+string.Empty;
				}
			}

			if(Stt.turn == 2)
			{
				if(Stt.pin_number+lst_diemso[5].Diemso1<10)
				{
					lst_diemso[5].Diemso2 = Stt.pin_number;
					lst_diemso[5].Tongdiem = lst_diemso[5].Diemso1+lst_diemso[5].Diemso2;
					score_turn[16].text = lst_diemso[5].Diemso2+string.Empty;
					score_turn[17].text = lst_diemso[5].Tongdiem+string.Empty;
					if(Stt.pin_number==0) effectScore.setTrangThai("fail");
					else effectScore.setTrangThai("normal");
				}
				else if((Stt.pin_number+lst_diemso[5].Diemso1)==10)
				{
					lst_diemso[5].Tongdiem = 10;
					lst_diemso[5].Trangthai = 2;
					score_turn[16].text = "/";
					effectScore.setTrangThai("good");
				}
				
				// A frame 5 strike is completed and shown in cell 14.
				if(lst_diemso[4].Trangthai==1)
				{
					lst_diemso[4].Tongdiem+= Stt.pin_number;
					score_turn[14].text = lst_diemso[4].Tongdiem+string.Empty;
				}
			}
		}

		//7th frame
		if (Stt.frame == 7) 
		{
			if(Stt.turn == 1)
			{
				if(Stt.pin_number<10)
				{
					lst_diemso[6].Diemso1 = Stt.pin_number;
					score_turn[18].text = lst_diemso[6].Diemso1+string.Empty;
					if(Stt.pin_number==0) effectScore.setTrangThai("fail");
					else effectScore.setTrangThai("normal");
				}
				else if(Stt.pin_number==10)
				{
					lst_diemso[6].Tongdiem = 10;
					lst_diemso[6].Trangthai = 1;
					score_turn[19].text = "X";
					effectScore.setTrangThai("perfect");
				}
				
				// Frame 7 credits entries 5 and 4; a finished frame 5 goes to cell 14 and a frame
				// 6 spare to cell 17.
				if(lst_diemso[5].Trangthai==1)
				{
					lst_diemso[5].Tongdiem+= Stt.pin_number;
					if(lst_diemso[4].Trangthai==1)
					{
						lst_diemso[4].Tongdiem+= Stt.pin_number;
						score_turn[14].text = lst_diemso[4].Tongdiem+string.Empty;
					}
				}
				else if(lst_diemso[5].Trangthai==2)
				{
					lst_diemso[5].Tongdiem+= Stt.pin_number;
					score_turn[17].text = lst_diemso[5].Tongdiem+string.Empty;
				}
			}

			if(Stt.turn == 2)
			{
				if(Stt.pin_number+lst_diemso[6].Diemso1<10)
				{
					lst_diemso[6].Diemso2 = Stt.pin_number;
					lst_diemso[6].Tongdiem = lst_diemso[6].Diemso1+lst_diemso[6].Diemso2;
					score_turn[19].text = lst_diemso[6].Diemso2+string.Empty;
					score_turn[20].text = lst_diemso[6].Tongdiem+string.Empty;
					if(Stt.pin_number==0) effectScore.setTrangThai("fail");
					else effectScore.setTrangThai("normal");
				}
				else if((Stt.pin_number+lst_diemso[6].Diemso1)==10)
				{
					lst_diemso[6].Tongdiem = 10;
					lst_diemso[6].Trangthai = 2;
					score_turn[19].text = "/";
					effectScore.setTrangThai("good");
				}
				
				// The second roll completes a frame 6 strike and shows it in cell 17.
				if(lst_diemso[5].Trangthai==1)
				{
					lst_diemso[5].Tongdiem+= Stt.pin_number;
					score_turn[17].text = lst_diemso[5].Tongdiem+string.Empty;
				}
			}
		}

		//8th frame
		if (Stt.frame == 8) 
		{
			if(Stt.turn == 1)
			{
				if(Stt.pin_number<10)
				{
					lst_diemso[7].Diemso1 = Stt.pin_number;
					score_turn[21].text = lst_diemso[7].Diemso1+string.Empty;
					if(Stt.pin_number==0) effectScore.setTrangThai("fail");
					else effectScore.setTrangThai("normal");
				}
				else if(Stt.pin_number==10)
				{
					lst_diemso[7].Tongdiem = 10;
					lst_diemso[7].Trangthai = 1;
					score_turn[22].text = "X";
					effectScore.setTrangThai("perfect");
				}
				
				// Frame 8 credits entries 6 and 5; a finished frame 6 goes to cell 17 and a frame
				// 7 spare to cell 20.
				if(lst_diemso[6].Trangthai==1)
				{
					lst_diemso[6].Tongdiem+= Stt.pin_number;
					if(lst_diemso[5].Trangthai==1)
					{
						lst_diemso[5].Tongdiem+= Stt.pin_number;
						score_turn[17].text = lst_diemso[5].Tongdiem+string.Empty;
					}
				}
				else if(lst_diemso[6].Trangthai==2)
				{
					lst_diemso[6].Tongdiem+= Stt.pin_number;
					score_turn[20].text = lst_diemso[6].Tongdiem+string.Empty;
				}
			}

			if(Stt.turn == 2)
			{
				if(Stt.pin_number+lst_diemso[7].Diemso1<10)
				{
					lst_diemso[7].Diemso2 = Stt.pin_number;
					lst_diemso[7].Tongdiem = lst_diemso[7].Diemso1+lst_diemso[7].Diemso2;
					score_turn[22].text = lst_diemso[7].Diemso2+string.Empty;
					score_turn[23].text = lst_diemso[7].Tongdiem+string.Empty;
					if(Stt.pin_number==0) effectScore.setTrangThai("fail");
					else effectScore.setTrangThai("normal");
				}
				else if((Stt.pin_number+lst_diemso[7].Diemso1)==10)
				{
					lst_diemso[7].Tongdiem = 10;
					lst_diemso[7].Trangthai = 2;
					score_turn[22].text = "/";
					effectScore.setTrangThai("good");
				}
				
				// The second roll completes a frame 7 strike and shows it in cell 20.
				if(lst_diemso[6].Trangthai==1)
				{
					lst_diemso[6].Tongdiem+= Stt.pin_number;
					score_turn[20].text = lst_diemso[6].Tongdiem+string.Empty;
				}
			}
		}

		//9th frame
		if (Stt.frame == 9) 
		{
			if(Stt.turn == 1)
			{
				if(Stt.pin_number<10)
				{
					lst_diemso[8].Diemso1 = Stt.pin_number;
					score_turn[24].text = lst_diemso[8].Diemso1+string.Empty;
					if(Stt.pin_number==0) effectScore.setTrangThai("fail");
					else effectScore.setTrangThai("normal");
				}
				else if(Stt.pin_number==10)
				{
					lst_diemso[8].Tongdiem = 10;
					lst_diemso[8].Trangthai = 1;
					score_turn[25].text = "X";
					effectScore.setTrangThai("perfect");
				}
				
				// Frame 9 credits entries 7 and 6; a finished frame 7 goes to cell 20 and a frame
				// 8 spare to cell 23.
				if(lst_diemso[7].Trangthai==1)
				{
					lst_diemso[7].Tongdiem+= Stt.pin_number;
					if(lst_diemso[6].Trangthai==1)
					{
						lst_diemso[6].Tongdiem+= Stt.pin_number;
						score_turn[20].text = lst_diemso[6].Tongdiem+string.Empty;
					}
				}
				else if(lst_diemso[7].Trangthai==2)
				{
					lst_diemso[7].Tongdiem+= Stt.pin_number;
					score_turn[23].text = lst_diemso[7].Tongdiem+string.Empty;
				}
			}

			if(Stt.turn == 2)
			{
				if(Stt.pin_number+lst_diemso[8].Diemso1<10)
				{
					lst_diemso[8].Diemso2 = Stt.pin_number;
					lst_diemso[8].Tongdiem = lst_diemso[8].Diemso1+lst_diemso[8].Diemso2;
					score_turn[25].text = lst_diemso[8].Diemso2+string.Empty;
					score_turn[26].text = lst_diemso[8].Tongdiem+string.Empty;
					if(Stt.pin_number==0) effectScore.setTrangThai("fail");
					else effectScore.setTrangThai("normal");
				}
				else if((Stt.pin_number+lst_diemso[8].Diemso1)==10)
				{
					lst_diemso[8].Tongdiem = 10;
					lst_diemso[8].Trangthai = 2;
					score_turn[25].text = "/";
					effectScore.setTrangThai("good");
				}
				
				// The second roll completes a frame 8 strike and shows it in cell 23.
				if(lst_diemso[7].Trangthai==1)
				{
					lst_diemso[7].Tongdiem+= Stt.pin_number;
					score_turn[23].text = lst_diemso[7].Tongdiem+string.Empty;
				}
			}
		}

		//10th frame
		if (Stt.frame == 10) 
		{
			// Frame 10 records into entry 9 and cells 27 and 28. Its total is written to cell 29
			// only by the bonus roll handling below.
			if(Stt.turn == 1)
			{
				if(Stt.pin_number<10)
				{
					lst_diemso[9].Diemso1 = Stt.pin_number;
					score_turn[27].text = lst_diemso[9].Diemso1+string.Empty;
					if(Stt.pin_number==0) effectScore.setTrangThai("fail");
					else effectScore.setTrangThai("normal");
				}
				else if(Stt.pin_number==10)
				{
					lst_diemso[9].Tongdiem = 10;
					lst_diemso[9].Trangthai = 1;
					score_turn[28].text = "X";
					effectScore.setTrangThai("perfect");
				}
				
				// Frame 10's first roll still settles earlier frames: a frame 9 strike gets its
				// first bonus, and a frame 8 strike before it is finished in cell 23.
				if(lst_diemso[8].Trangthai==1)
				{
					lst_diemso[8].Tongdiem+= Stt.pin_number;
					if(lst_diemso[7].Trangthai==1)
					{
						lst_diemso[7].Tongdiem+= Stt.pin_number;
						score_turn[23].text = lst_diemso[7].Tongdiem+string.Empty;
					}
				}
				else if(lst_diemso[8].Trangthai==2)
				{
					lst_diemso[8].Tongdiem+= Stt.pin_number;
					score_turn[26].text = lst_diemso[8].Tongdiem+string.Empty;
				}
			}

			if(Stt.turn == 2)
			{
				if(Stt.pin_number+lst_diemso[9].Diemso1<10)
				{
					lst_diemso[9].Diemso2 = Stt.pin_number;
					lst_diemso[9].Tongdiem = lst_diemso[9].Diemso1+lst_diemso[9].Diemso2;
					score_turn[28].text = lst_diemso[9].Diemso2+string.Empty;
					if(Stt.pin_number==0) effectScore.setTrangThai("fail");
					else effectScore.setTrangThai("normal");
				}
				else if((Stt.pin_number+lst_diemso[9].Diemso1)==10)
				{
					// A tenth-frame spare stays at 10 until the frame 11 roll adds its bonus.
					lst_diemso[9].Tongdiem = 10;
					lst_diemso[9].Trangthai = 2;
					score_turn[28].text = "/";
					effectScore.setTrangThai("good");
				}
				
				// The second roll of frame 10 completes a frame 9 strike, shown in cell 26.
				if(lst_diemso[8].Trangthai==1)
				{
					lst_diemso[8].Tongdiem+= Stt.pin_number;
					score_turn[26].text = lst_diemso[8].Tongdiem+string.Empty;
				}
			}
		}

		//bonus roll
		if (Stt.frame == 11) 
		{
			// Frame 11 is the extra roll after the tenth frame, and only its first turn changes
			// anything.
			if(Stt.turn == 1)
			{		
				// After a strike in frame 10 the strike in frame 9 gets its second bonus here;
				// after a spare in frame 10 this roll counts for frame 10 alone.
				if(lst_diemso[9].Trangthai==1)
				{
					// Example: X in frame 9, X in frame 10 and 8 on this roll make frame 9 10 + 10
					// + 8 = 28 in cell 26.
					if(lst_diemso[8].Trangthai==1)
					{
						lst_diemso[8].Tongdiem+= Stt.pin_number;
						score_turn[26].text = lst_diemso[8].Tongdiem+string.Empty;
					}
				}

				score_turn[30].text = Stt.pin_number+string.Empty;
				// After a strike in frame 10, a strike on the bonus roll sets frame 10 to a fixed 30
				// rather than adding 10.
				if(Stt.pin_number==10&&lst_diemso[9].Trangthai==1) lst_diemso[9].Tongdiem = 30;
				else lst_diemso[9].Tongdiem+= Stt.pin_number;
				score_turn[29].text = lst_diemso[9].Tongdiem+string.Empty;

				// The bonus roll always uses the "good" label, whatever the pin count.
				effectScore.setTrangThai("good");
			}			
		}
	}

	public void setRubyIncresting()
	{

	}
}
