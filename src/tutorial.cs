/*
 * Shows the tutorial overlay and pauses the game once, on the first run, as tracked by a saved
 * flag.
 */
using UnityEngine;


public class tutorial : MonoBehaviour
{
    [SerializeField]
    private CanvasGroup tutUI;

    void Start()
    {
        if (!PlayerPrefs.HasKey("tutorial"))
        {
            PlayerPrefs.SetInt("tutorial", 0);
        }

        if (PlayerPrefs.GetInt("tutorial") == 0)
        {
            tutUI.alpha = 1;
            tutUI.interactable = true;
            tutUI.blocksRaycasts = true;
            // Pausing holds the game until Hihiitstaytay restores normal speed.
            Time.timeScale = 0f;
            PlayerPrefs.SetInt("tutorial", 1);
        }
    }
    
    public void Hihiitstaytay()
    {
        Time.timeScale = 1f;
    }

}
