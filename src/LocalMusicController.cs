/*
 * Shows the music player's clip list five entries per page, reading clip names and the current
 * track from the MusicController singleton. Awake works out the last page index, hides the paging
 * arrows when there are five clips or fewer, and copies the repeat and random flags onto their
 * toggle buttons. Repaint fills the five slots for the current page. Update watches for track
 * changes made elsewhere and pushes four transform x positions into the material every frame.
 * ButtonDown takes control codes from MusicButton, and TrackDown takes slot clicks from
 * TrackScript.
 */
using UnityEngine;

public class LocalMusicController : MonoBehaviour
{
    public GameObject up;
    public GameObject down;

    public float left;
    public float right;

    /// <summary>
    /// Paired by slot index with tracks_sc; Repaint reads entries 0 to 4 of both arrays, so each
    /// needs at least five.
    /// </summary>
    public GameObject[] tracks = new GameObject[5];
    public TrackScript[] tracks_sc = new TrackScript[5];

    public SimpleButtonScript random;
    public SimpleButtonScript repeat;

    /// <summary>
    /// Global index that the list was last painted for; Update compares it with MusicController to
    /// notice a switch it did not trigger.
    /// </summary>
    int now_playing = 0;
    private int now_page = 0;

    public Material mat;
    public Transform max_x;
    public Transform max_x_fade;
    public Transform min_x;
    public Transform min_x_fade;

    /// <summary>
    /// Zero-based index of the last page, so paging covers 0 to this value inclusive.
    /// </summary>
    int max_page_number = 1;

    void Update()
    {
        if(MusicController.inst.now_playing != now_playing) {
            // Jumps to the page holding the new track, e.g. track 7 / 5 = page 1.
            now_page = MusicController.inst.now_playing / 5;
            Repaint();
        }
        mat.SetFloat("max_x", (max_x).transform.position.x);
        mat.SetFloat("min_x", (min_x).transform.position.x);

        mat.SetFloat("max_fade_x", (max_x_fade).transform.position.x);
        mat.SetFloat("min_fade_x", (min_x_fade).transform.position.x);
    }

    private void Awake()
    {
        // Integer division gives the last page: 12 clips give 11 / 5 = 2 (pages 0 to 2), 10 give 1
        // and 5 give 0.
        max_page_number = (MusicController.inst.clips.Length - 1) / 5;

        if (MusicController.inst.clips.Length <= 5) {
            up.SetActive(false);
            down.SetActive(false);
        }
        else {
            up.SetActive(true);
            down.SetActive(true);
        }

        // Only switches a button on; when the flag is false, the button keeps the mode it starts
        // with.
        if (MusicController.inst.repeat) {
            repeat.SetMode(true);
        }
        if (MusicController.inst.random_order) {
            random.SetMode(true);
        }

        Repaint();
    }

    private void Repaint() {
        // Refreshing the cache here stops Update from seeing a difference and repainting again.
        now_playing = MusicController.inst.now_playing;

        for (int i = 0; i < 5; i++) {
            // Slot i on page p shows clip i + 5p; with 12 clips, page 2 shows slots 0 and 1 (clips
            // 10 and 11) and hides the rest.
            if(i + 5 * now_page >= MusicController.inst.clips.Length) {
                tracks[i].SetActive(false);
            }
            else {
                tracks[i].SetActive(true);
                tracks_sc[i].first.text = LanguageManager.inst.system_text[MusicController.inst.track_names[i + 5 * now_page]];
                // The second TextMesh gets the same name so TrackScript can scroll it as the
                // wrapped copy.
                tracks_sc[i].second.text = LanguageManager.inst.system_text[MusicController.inst.track_names[i + 5 * now_page]];
                tracks_sc[i].Playing(MusicController.inst.now_playing == i + 5 * now_page);
            }
        }
    }

    public void ButtonDown(int num) {
        if(num == 0) {
            //up
            now_page -= 1;
            // Going up from page 0 wraps to the last page.
            if(now_page <= -1) {
                now_page = max_page_number;
            }
            Repaint();
        }
        else if (num == 1){
            //down
            now_page += 1;
            // Going down past the last page wraps to page 0.
            if (now_page > max_page_number) {
                now_page = 0;
            }
            Repaint();
        }else if (num == 4) {
            //stop
            MusicController.inst.Pause();
        }else if (num == 3) {
            //play
            MusicController.inst.Play();
        }else if (num == 6) {
            //prev
            MusicController.inst.Prev();
            // Repaint also refreshes the cached index, so Update sees no change and the visible
            // page stays put even when the new track lies on another page.
            Repaint();
        }else if (num == 7) {
            //next
            MusicController.inst.Next();
            Repaint();
        }else if (num == 8) {
            //repeat
            MusicController.inst.Repeat();
            // The button's active flag is set to the negation of the new repeat state.
            repeat.active = !MusicController.inst.repeat;
        }else if (num == 9) {
            //random
            MusicController.inst.RandomOrder();
            random.active = !MusicController.inst.random_order;
        }
    }


    public void TrackDown(int num) {
        // The slot number becomes a global clip index (slot 2 on page 1 is clip 7), and the page
        // is then taken from the track Switch actually selected.
        MusicController.inst.Switch(num + 5 * now_page);
        now_page = MusicController.inst.now_playing / 5;
        Repaint();
    }
}
