/*
 * Wraps one board button: after Initialize, each click forwards the stored index to GameManager,
 * which writes marks back through SetCellText.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;

public class Cell : MonoBehaviour
{
    public Button button;
    public Text buttonText;
    public GameManager gameManager;

    private int cellIndex;

    public void Initialize(int index)
    {
        cellIndex = index;
        // Registers the click handler; Start calls this once per cell with its array position.
        button.onClick.AddListener(CellClicked);
    }

    private void CellClicked()
    {
        gameManager.CellClicked(cellIndex);
    }

    public void SetCellText(string text)
    {
        buttonText.text = text;
    }

    public void ResetCell()
    {
        buttonText.text = "";
    }
}
