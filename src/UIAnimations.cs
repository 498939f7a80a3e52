using UnityEngine;
using UnityEngine.UI;

public class UIAnimations : MonoBehaviour
{
    // Tekst za ispis poruka
    [SerializeField]
    private Text infoText;

    // Ispis poruke igracu
    public void PowerupInfo(string message)
    {
        infoText.text = message;
    }
}
