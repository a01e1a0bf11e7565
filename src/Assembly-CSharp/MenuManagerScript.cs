using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuManagerScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void LoadGame()
    {
        // The name must match a scene included in the build.
        SceneManager.LoadScene("Crossbear");
    }
    public void ExitGame()
    {
        // Does nothing when running inside the editor.
        Application.Quit();
    }
}
