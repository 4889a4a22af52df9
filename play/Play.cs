// Does the engine's part: builds the board that the scene would hold, sends Start, and plays the
// lines typed on standard input (a square 0 to 8, or r to restart).
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Play
{
    public static GameManager Board()
    {
        GameManager game = new GameManager
        {
            gameOverText = new Text(),
            restartButton = new Button(),
            audio = new AudioSource(),
            clicksound = new AudioClip { name = "click" },
            wrongsound = new AudioClip { name = "wrong" },
        };
        // Cells in row order, as the lines checked expect.
        game.cells = Enumerable.Range(0, 9)
            .Select(i => new Cell { button = new Button(), buttonText = new Text(), gameManager = game })
            .ToArray();
        game.lines = new[] { "012", "345", "678", "036", "147", "258", "048", "246" }.Select(name =>
        {
            GameManager.Pair pair = new GameManager.Pair { name = name, line = new Image() };
            pair.line.gameObject.SetActive(false);
            return pair;
        }).ToArray();
        game.SendMessage("Start");
        return game;
    }

    // The nine squares in row order, `.` for a blank one.
    public static string Marks(GameManager game)
    {
        return string.Concat(game.cells.Select(cell => cell.buttonText.text == "" ? "." : cell.buttonText.text));
    }

    public static string[] LinesShown(GameManager game)
    {
        return game.lines.Where(pair => pair.line.gameObject.activeSelf).Select(pair => "line " + pair.name).ToArray();
    }

    public static void Main()
    {
        GameManager game = Board();
        string input;
        while ((input = Console.ReadLine()) != null)
        {
            if (input == "r")
            {
                game.restartButton.onClick.Invoke();
            }
            else if (input.Length == 1 && input[0] >= '0' && input[0] <= '8')
            {
                game.cells[input[0] - '0'].button.onClick.Invoke();
            }
            string marks = Marks(game);
            for (int row = 0; row < 9; row += 3)
            {
                Console.WriteLine(marks.Substring(row, 3));
            }
            if (game.gameOverText.text != "")
            {
                Console.WriteLine(game.gameOverText.text);
            }
            foreach (string line in LinesShown(game))
            {
                Console.WriteLine(line);
            }
        }
    }
}
