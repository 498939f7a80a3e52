using UnityEngine;

public class Score : MonoBehaviour
{
    // Veličina za prirast vrednosti skora
    [SerializeField]
    int scoringSpeed;
    // Referenca ka objektu za rukovanje prikaza skora
    Display displayScoreManager;

    // Pomocne promenljive 
    int currentScore, highScore;
    int currentMoney;
    int platform;

    // Igrač i koordinata njegove pozicije po visini
    GameObject player;
    float maxPositionOnY;

    // Animacija
    UIAnimations UIAnimeScript; 

    // Dobavljanje vrednosti skora za ispis
    public int GetCurrentScore()
    {
        return currentScore;
    }
    // Dobavljanje vrednosti najviseg postignuca za ispis
    public int GetHighscore()
    {
        return highScore;
    }
    // Dobavljanje trenutnog stanja novcica za ispis
    public int GetCurrentMoney()
    {
        return currentMoney;
    }
    // Dobavljanje ukupnog broja novcica za ispis
    public int GetFinalMoney()
    {
        return currentMoney;
    }

    // Inicijalizacija pocetnih vrednosti
    private void Start()
    {
        if (!PlayerPrefs.HasKey("Highscore"))
        {
            PlayerPrefs.SetInt("Highscore", 0);
        }
        if (!PlayerPrefs.HasKey("Money"))
        {
            PlayerPrefs.SetInt("Money", 0);
        }
        highScore = PlayerPrefs.GetInt("Highscore");
        currentScore = 0;
        currentMoney = 0;


        // The saved platform value decides which milestone messages are still ahead. Each message
        // raises it.
        platform = PlayerPrefs.GetInt("PlatformSelected");

        displayScoreManager = GetComponent<Display>();

        player = GameObject.FindGameObjectWithTag("PlayerBody");

        UIAnimeScript = GameObject.FindGameObjectWithTag("UI").GetComponent<UIAnimations>();
        // The spawn height is the baseline, so no points come until the player climbs above it.
        maxPositionOnY = player.transform.position.y;
    }

    // Rukovanje skorom u zavisnosti od pozicije igraca
    private void Update()
    {
        if (player != null)
        {
            // Only a new highest point scores, so falling and climbing back earns nothing. Each
            // such frame adds scoringSpeed once, however far the player rose.
            if (player.transform.position.y > maxPositionOnY)
            {
                IncreaseScore();
                maxPositionOnY = player.transform.position.y;
                // Checked highest first, and only one branch runs per frame. Starting from
                // platform 3, the 100 000 and 200 000 messages never show.
                if(currentScore >= 300000 && platform < 4)
                {
                    platform++;
                    UIAnimeScript.PowerupInfo("Cestitamo na 300 000");
                } 
                else if (currentScore >= 200000 && platform < 3)
                {
                    UIAnimeScript.PowerupInfo("Cestitamo na 200 000");
                    platform++;
                }
                else if (currentScore >= 100000 && platform < 2)
                {
                    platform++;
                    UIAnimeScript.PowerupInfo("Cestitamo na 100 000");
                }
            }
        }
    }
    // Uvecavanje trenutnog skora
    public void IncreaseScore()
    {
        currentScore += scoringSpeed;
        displayScoreManager.UpdateCurrentScore();
    }
    // Uvecavanje broja novcica
    public void IncreaseMoney()
    {
        currentMoney ++;
        displayScoreManager.UpdateCurrentMoney();
    }

    public void IncreaseMoneyBy100()
    {
        currentMoney += 100;
        displayScoreManager.UpdateCurrentMoney();
    }

    // Azuriranje najboljeg skora
    public void UpdateHighscore()
    {
        // Only a strictly higher score is saved. A tie keeps the old record.
        if (currentScore > highScore)
        {
            PlayerPrefs.SetInt("Highscore", currentScore);
            highScore = currentScore;
            displayScoreManager.UpdateHighscore();
        }
    }
    // Azuriranje finalnog broja novcica
    public void UpdateMoneyAmount()
    {
        // Adds this run's coins to the saved total, so calling it twice in a run counts them
        // again.
        PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + GetFinalMoney());
    }
    // Azuriranje skora i novcica pri kraju igre
    public void GameOverUpdate()
    {
        UpdateHighscore();
        UpdateMoneyAmount();
    }
}
