/*
 * Holds one frame's first roll, second roll, running total with bonuses, and a status that
 * ScoreControl sets to 1 for a strike and 2 for a spare. The plain properties apply no checks.
 */
using UnityEngine;

public class ScoreDTO{
	int trangthai;
	int diemso1;
	int diemso2;
	int tongdiem;
	
	public ScoreDTO()
	{
		
	}
	
	public int Diemso1
	{
		get
		{
			return diemso1;
		}
		set
		{
			diemso1 = value;
		}
	}
	
	public int Diemso2
	{
		get
		{
			return diemso2;
		}
		set
		{
			diemso2 = value;
		}
	}
	
	public int Tongdiem
	{
		get
		{
			return tongdiem;
		}
		set
		{
			tongdiem = value;
		}
	}

	public int Trangthai
	{
		get
		{
			return trangthai;
		}
		set
		{
			trangthai = value;
		}
	}
}
