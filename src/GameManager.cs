/*
 * Runs tic-tac-toe over nine cells in row-major order. A valid click places the current mark,
 * checks for a win or draw, then swaps turns. A win stores its three indices in validLine, which
 * selects the Pair whose line image is shown; RestartGame clears marks, lines and validLine.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class GameManager : MonoBehaviour
{
    public Cell[] cells;
    public Pair[] lines;
    public Text gameOverText;
    public Button restartButton;
    public AudioSource audio;
    public AudioClip clicksound;
    public AudioClip wrongsound;

    private string currentPlayer;
    private bool gameOver;
    public InputField na;
    public string validLine;
    

    private void Start()
    {
        currentPlayer = "X";
        gameOver = false;
        restartButton.onClick.AddListener(RestartGame);

        // Initialize cell indices
        for (int i = 0; i < cells.Length; i++)
        {
            cells[i].Initialize(i);
        }
    }

    public void CellClicked(int index)
    {
        // Cell text is the board state; empty text marks a free square.
        if (!gameOver && cells[index].buttonText.text == "")
        {
            audio.clip = clicksound;
            audio.Play();
            cells[index].SetCellText(currentPlayer);
            CheckWinCondition();
            SwitchPlayer();
        }
        else
        {
            // Occupied cells play the error sound even after game over; empty ones then stay
            // silent.
            if (cells[index].buttonText.text != "")
            {
                audio.clip = wrongsound;
                audio.Play();
            }
            
        }
    }

    private void CheckWinCondition()         
    {
        // Check all possible winning lines
        if (CheckLine(0, 1, 2) || CheckLine(3, 4, 5) || CheckLine(6, 7, 8) || // Rows
            CheckLine(0, 3, 6) || CheckLine(1, 4, 7) || CheckLine(2, 5, 8) || // Columns
            CheckLine(0, 4, 8) || CheckLine(2, 4, 6)) // Diagonals
        {
            // Needs validLine filled first, since the Pair is matched by name to it.
            activateline();
            gameOver = true;
            gameOverText.text = "Player " + currentPlayer + " wins!";
        }
        else if (IsBoardFull())
        {
            gameOver = true;
            gameOverText.text = "It's a draw!";
        }
    }

    private bool CheckLine(int index1, int index2, int index3)
    {
        if(cells[index1].buttonText.text == currentPlayer &&
            cells[index2].buttonText.text == currentPlayer &&
            cells[index3].buttonText.text == currentPlayer)
        {
            validLine += index1.ToString();
            validLine += index2.ToString();
            validLine += index3.ToString();
            return true;
        }
        else
        return false;
    }

    private void activateline()
    {
        Pair p = null;
        foreach(Pair pair in lines )
        if (pair.name == validLine)
        {
            p = pair;
            break;
        }
        p.line.gameObject.SetActive(true);
    } 

    private bool IsBoardFull()
    {
        // Check if any cell is empty
        foreach (Cell cell in cells)
        {
            if (cell.buttonText.text == "")
            {
                return false;
            }
        }
        return true;
    }

    public void SwitchPlayer()
    {
        // Also runs after a winning move, and RestartGame keeps currentPlayer, so the next game
        // opens with the other mark.
        currentPlayer = (currentPlayer == "X") ? "O" : "X";
    }

    private void RestartGame ()
    {
        gameOver = false;
        gameOverText.text = "";
        // Cleared so the next winning triple is not appended to this one.
        validLine = "";

        // Reset all cells
        foreach (Cell cell in cells)
        {
            cell.ResetCell();
        }
        foreach (Pair pair in lines)         {             pair.line.gameObject.SetActive(false);         }     
    }
    /// <summary>
    /// Serializable so Unity can edit the lines array, each entry pairing a triple name with an
    /// image.
    /// </summary>
    [Serializable]
    public class Pair
    {
        public string name;
        public Image line;
    }
}
