/*
 * Startup: a coroutine initializes the global managers through IInit in a fixed order, waiting for
 * the end of a frame between most of them. It then shows a message when not running on Steam and
 * loads scene 19.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartScript : MonoBehaviour
{
    public GameObject global, steam, steam_connect, language, music, sound, message, popup, resolution, saveload, eventimage, modmanager;
    

    void Awake()
    {
        StartCoroutine("InitAll");        
    }

    IEnumerator InitAll()
    {
        global.GetComponent<IInit>().Init();
        yield return new WaitForEndOfFrame();
        steam.GetComponent<IInit>().Init();
        yield return new WaitForEndOfFrame();
        steam_connect.GetComponent<IInit>().Init();
        yield return new WaitForEndOfFrame();
        modmanager.GetComponent<IInit>().Init();
        message.GetComponent<IInit>().Init();
        yield return new WaitForEndOfFrame();
        language.GetComponent<IInit>().Init();
        yield return new WaitForEndOfFrame();
        sound.GetComponent<IInit>().Init();
        yield return new WaitForEndOfFrame();
        music.GetComponent<IInit>().Init();

        // Popup, resolution, save/load and event image initialize right after music in the same
        // frame, with no waits between them.
        popup.GetComponent<IInit>().Init();
        resolution.GetComponent<IInit>().Init();
        saveload.GetComponent<IInit>().Init();
        eventimage.GetComponent<IInit>().Init();
        if (!GlobalScript.inst.is_Steam)
        {
            MessageManager.inst.Message(6);
        }
        SceneManager.LoadSceneAsync(19);
    }
}
