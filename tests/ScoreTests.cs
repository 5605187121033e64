/*
 * Plays fixed roll lists through Game.play and reads the score cells, which hold each frame's own
 * score rather than a running total. For frames one to nine, frame f's score sits in cell 3f-1,
 * and its second cell shows X or / for a strike or spare; frame ten's score is in cell 29. For the
 * rolls 10, 3, 4, the strike frame scores 10+3+4 = 17 in cell 2, and the next frame scores 7 in
 * cell 5.
 */
using Xunit;

/// <summary>The scoring rules the sheet rests on.</summary>
public class ScoreTests
{
	[Fact]
	public void strikeAddsTheNextTwoRolls()
	{
		Scene scene = Game.play(10, 3, 4);
		Assert.Equal("X", Game.cell(scene, 1));
		Assert.Equal("17", Game.cell(scene, 2));
		Assert.Equal("7", Game.cell(scene, 5));
	}

	[Fact]
	public void twoStrikesInARowAddToEachOther()
	{
		Scene scene = Game.play(10, 10, 4, 2);
		Assert.Equal("24", Game.cell(scene, 2));
		Assert.Equal("16", Game.cell(scene, 5));
		Assert.Equal("6", Game.cell(scene, 8));
	}

	[Fact]
	public void spareAddsTheNextRoll()
	{
		Scene scene = Game.play(6, 4, 5);
		Assert.Equal("/", Game.cell(scene, 1));
		Assert.Equal("15", Game.cell(scene, 2));
	}

	[Fact]
	public void strikeInFrameTenTakesTheBonusRoll()
	{
		Scene scene = Game.play(Game.repeat(0, 18));
		Game.roll(scene, 10, 7, 0);
		Assert.Equal("X", Game.cell(scene, 28));
		Assert.Equal("7", Game.cell(scene, 30));
		Assert.Equal("17", Game.cell(scene, 29));
		Assert.Equal("17", scene.scorecontrol.t_scorecurrent.text);
	}

	[Fact]
	public void bonusRollAfterASpareInFrameTenCountsForFrameTenOnly()
	{
		Scene scene = Game.play(Game.repeat(5, 22));
		// Each 5, 5 frame scores 10 plus the next 5; frame ten's bonus 5 adds only to frame ten,
		// so ten frames make 150.
		Assert.Equal("15", Game.cell(scene, 26));
		Assert.Equal("15", Game.cell(scene, 29));
		Assert.Equal("150", scene.scorecontrol.t_scorecurrent.text);
	}

	[Fact]
	public void strikeOnTheBonusRollAfterASpareInFrameTenAddsTen()
	{
		Scene scene = Game.play(Game.repeat(0, 18));
		Game.roll(scene, 5, 5, 10);
		Assert.Equal("20", Game.cell(scene, 29));
		Assert.Equal("20", scene.scorecontrol.t_scorecurrent.text);
	}

	[Fact]
	public void perfectGameIsThreeHundred()
	{
		Scene scene = Game.play(Game.repeat(10, 11));
		Assert.Equal("30", Game.cell(scene, 26));
		Assert.Equal("30", Game.cell(scene, 29));
		Assert.Equal("300", scene.scorecontrol.t_scorecurrent.text);
	}
}
