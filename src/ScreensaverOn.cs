using UnityEngine;
using UnityEngine.SceneManagement;

public class ScreensaverOn : MonoBehaviour
{

    /// <summary>
    /// Seconds since the last touch; reaching 120 returns to the screensaver.
    /// </summary>
    float timeOutTimer = 0f;
    float timeOut = 120f;

    void Start()
    {
        // This call exempts this game object from being destroyed
        DontDestroyOnLoad(this);

    }


    // method captures if mouse down has been done, if not, it keeps counting time until "timeOut" and refers to the screensaver-scene
    // it destroys all current objects (main camera, screensavermanagement) otherwise they would all be doublesided

    void Update()
    {
        timeOutTimer += Time.deltaTime;
        if (Input.GetMouseButtonDown(0))
        {
            timeOutTimer = 0;
        }
        if (timeOutTimer > timeOut)
        {
            // The camera and this manager persist across scenes, so both are destroyed before
            // loading to avoid duplicates.
            Destroy(GameObject.FindWithTag("MainCamera"));
            SceneManager.LoadScene("Screensaver");
            Destroy(this.gameObject);
        }
    }
}
