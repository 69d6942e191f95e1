/*
 * Shows the localized credits text on this object's TextMesh and leaves for scene 1 on the first
 * key press.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CreditsScript : MonoBehaviour
{
    bool switched;
    void Awake()
    {
        GetComponent<TextMesh>().text = LanguageManager.inst.credits_text;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.anyKeyDown && !switched)
        {
            Switch();
        }
    }
    public void Switch()
    {
        if (!switched)
        {
            // Set before loading so that later key presses start no second load.
            switched = true;
            SceneManager.LoadSceneAsync(1);
        }
    }
}
