/*
 * Loads the landing page scene by name whenever Land is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class ScreensaverToLand : MonoBehaviour
{

    public void Land()
    {
        SceneManager.LoadScene("2.5 Landing Page");
    }

}
