using UnityEngine;

public class BackgroundMusic : MonoBehaviour
{
    // Pesma koja ce se puštati
    [SerializeField]
    private GameObject music;

    // Provera da li je instanca vec kreirana, ukoliko jeste unistava se nakon sto je napravljana da se ne bi ucitavala pesma razlicita u svakoj sceni
    private void Awake()
    {
        // If an object tagged BgMusic already exists, no second copy is spawned and this spawner
        // removes itself.
        if (GameObject.FindGameObjectWithTag("BgMusic") == null)
        {
            Instantiate(music, new Vector3(0, 0, 0), Quaternion.identity);
        } 
        else
        {
            Destroy(gameObject); 
        }
        
    }
}
