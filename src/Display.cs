using UnityEngine;
using UnityEngine.UI;

public class Display : MonoBehaviour
{
    // Tekstovi za prikaz skora, najviseg postignuca i novcica
    [SerializeField]
    private Text scoreText;
    [SerializeField]
    private Text highscoreText;
    [SerializeField]
    private Text moneyText;

    // Ispis trenutnog skora
    public void UpdateCurrentScore()
    {
        scoreText.text = GetComponent<Score>().GetCurrentScore().ToString();
    }
    // Ispis trenutnog stanja novcica
    public void UpdateCurrentMoney()
    {
        moneyText.text = GetComponent<Score>().GetCurrentMoney().ToString();
    }
    // Ispis najviseg postignuca
    public void UpdateHighscore()
    {
        highscoreText.text = GetComponent<Score>().GetHighscore().ToString();
    }
}
