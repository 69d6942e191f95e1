/*
 * Shows the localized disclaimer wrapped to width 16, then loads scene 1 once, after five seconds
 * or any key press.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DisclamerScript : MonoBehaviour
{
    float time = 5;
    bool started;
    public TextMesh textMesh;
    void Start()
    {
        // Receives the line count from Perenos, which is not needed here.
        int _ = 0;
        textMesh.text = MessageManager.Perenos(textMesh.font, 16f / textMesh.characterSize, LanguageManager.inst.gui_text[1166], textMesh.fontSize, ref _);
    }
    void Update()
    {        
        time -= Time.deltaTime;
        if (!started)
        {
            if (time < 0 || Input.anyKeyDown)
            {
                started = true;
                SceneManager.LoadSceneAsync(1);
            }
        }
    }
}
