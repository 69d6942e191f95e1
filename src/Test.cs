using UnityEngine;

/// <summary>
/// Unity mouse handlers: a click calls LawsVotingController.PlayerPropose, hovering shows a popup
/// with gui_text entry 618, and leaving hides it.
/// </summary>
public class Test : MonoBehaviour
{
    void OnMouseDown()
    {
        LawsVotingController.PlayerPropose();
    }

    void OnMouseEnter()
    {
        PopUpWindowManager.inst.Show(LanguageManager.inst.gui_text[618]);
    }

    void OnMouseExit()
    {
        PopUpWindowManager.inst.Hide();
    }
}
