/*
 * Checks the game through the board Play builds: each test presses cell and restart buttons, then
 * compares the marks, game-over text, shown lines and the sounds captured from the console.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

// Plays by invoking the buttons' onClick, as a player does; the sounds are what AudioSource writes.
public class GameTests
{
    /// <summary>
    /// xUnit makes a new class instance for each test, so every test starts on a fresh board.
    /// </summary>
    private readonly GameManager game = Play.Board();

    private string Click(params int[] squares)
    {
        StringWriter sounds = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(sounds);
        foreach (int square in squares)
        {
            game.cells[square].button.onClick.Invoke();
        }
        Console.SetOut(console);
        // Joins the captured lines, so two accepted clicks give "sound: click sound: click" and a
        // silent click gives "".
        return sounds.ToString().Replace(Environment.NewLine, " ").Trim();
    }

    [Fact]
    public void NewGameStartsWithXAndTurnsPass()
    {
        Assert.Equal("sound: click", Click(4));
        Assert.Equal("sound: click", Click(0));
        Assert.Equal("O...X....", Play.Marks(game));
    }

    [Fact]
    public void TakenSquareIsRefusedAndTurnStays()
    {
        Click(4);
        Assert.Equal("sound: wrong", Click(4));
        Assert.Equal("....X....", Play.Marks(game));
        Click(0);
        Assert.Equal("O...X....", Play.Marks(game));
    }

    [Theory]
    [InlineData(0, 1, 2)]
    [InlineData(3, 4, 5)]
    [InlineData(6, 7, 8)]
    [InlineData(0, 3, 6)]
    [InlineData(1, 4, 7)]
    [InlineData(2, 5, 8)]
    [InlineData(0, 4, 8)]
    [InlineData(2, 4, 6)]
    public void WinShowsItsLineAndEndsTheGame(int a, int b, int c)
    {
        // X takes a, b and c while O takes two of the other squares, too few for an O line, so X
        // wins on its third mark.
        int[] others = Enumerable.Range(0, 9).Except(new[] { a, b, c }).ToArray();
        Click(a, others[0], b, others[1], c);
        Assert.Equal("Player X wins!", game.gameOverText.text);
        Assert.Equal(new[] { $"line {a}{b}{c}" }, Play.LinesShown(game));
        string board = Play.Marks(game);
        // Once the game is won, a blank square is silent and a taken one plays the wrong sound.
        Assert.Equal("", Click(others[2]));
        Assert.Equal("sound: wrong", Click(a));
        Assert.Equal(board, Play.Marks(game));
    }

    /// <summary>
    /// Ending on 8 leaves X with no line, so the game is a draw; ending on 6 instead completes 0,
    /// 3, 6 for X.
    /// </summary>
    [Theory]
    [InlineData(new[] { 0, 1, 2, 4, 3, 5, 7, 6, 8 }, "It's a draw!", new string[0])]
    [InlineData(new[] { 0, 1, 2, 4, 3, 5, 7, 8, 6 }, "Player X wins!", new[] { "line 036" })]
    public void FullBoardIsADrawUnlessTheLastMoveMakesALine(int[] moves, string message, string[] lines)
    {
        Click(moves);
        Assert.Equal(message, game.gameOverText.text);
        Assert.Equal(lines, Play.LinesShown(game));
    }

    [Fact]
    public void RestartClearsTheGameAndTheNextWinShowsItsOwnLine()
    {
        Click(0, 3, 1, 4, 2);
        game.restartButton.onClick.Invoke();
        Assert.Equal(".........", Play.Marks(game));
        Assert.Equal("", game.gameOverText.text);
        Assert.Empty(Play.LinesShown(game));
        Click(3, 0, 4, 1, 5);
        // Reads the winner's mark from square 3, the first square played, so this check does not
        // assume which mark opens after a restart.
        Assert.Equal("Player " + game.cells[3].buttonText.text + " wins!", game.gameOverText.text);
        Assert.Equal(new[] { "line 345" }, Play.LinesShown(game));
    }
}
