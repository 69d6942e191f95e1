/*
 * Shows a pop-up for a law vote in which each of seven parties and three classes gets a green tick
 * when its value for the law equals under_num and a red cross otherwise. Repaint opens the window,
 * tells the controller, builds and wraps the text and decides whether scrolling is needed.
 * IScrollReceiver.Repaint then slides the text as the scroll script changes k_now. Any button
 * press closes the window again. Awake must run before Repaint, because it sets the line height
 * and the top text position that Repaint uses.
 */
using UnityEngine;

public class LawsVotingMessageManager : MonoBehaviour, IButtonPressReceiver, IScrollReceiver
{
    public LawsVotingController controller;

    public GenericScrollScript scrollScript;
    public float baseheight = 7;

    public float max_length = 4.306f;
    public float max_length2 = 3.859f;
    /// <summary>
    /// Most wrapped lines shown without scrolling; longer text turns on ScrollSystem and is wrapped
    /// to max_length2.
    /// </summary>
    private static int max_lines = 5;
    private float max_textmesh_position_y;
    /// <summary>
    /// Scrolled-end position, set only in Repaint when the text scrolls; it is blended with
    /// max_textmesh_position_y by k_now.
    /// </summary>
    private float min_textmesh_position_y;
    private bool is_scrolled;

    public GameObject text_max;
    public GameObject text_min;
    public Material fontMaterial;
    public TextMesh textMesh;
    public Font font;

    public GameObject ScrollSystem;

    public bool is_showed = false;

    void IButtonPressReceiver.OnButtonDown(int num)
    {
        // The flag and mouse scrolling are switched off before WindowStateChanged, so the
        // controller is told after the window state has changed.
        is_showed = false;
        scrollScript.can_mouse_scroll = false;
        controller.WindowStateChanged();
        gameObject.SetActive(false);
    }

    void IButtonPressReceiver.OnButtonEnter(int num)
    {
        
    }

    void IButtonPressReceiver.OnButtonExit(int num)
    {
        
    }

    void IButtonPressReceiver.OnButtonStay(int num)
    {
        
    }

    /// <summary>
    /// Rounded linear blend of a and b by arg; for example a=2, b=6, arg=0.25 gives 1.5+1.5=3,
    /// while an exact half such as 2.5 rounds to the even 2.
    /// </summary>
    private static int interpolate(int a, int b, float arg)
    {
        return Mathf.RoundToInt(a * (1 - arg) + b * (arg));
    }

    private void Awake()
    {
        // Replaces any inspector value with one tenth of the font's line height.
        baseheight = font.lineHeight * 0.1f;
        // The unscrolled top position of the text, read before any scrolling moves it.
        max_textmesh_position_y = text_max.transform.localPosition.y;
    }

    public void Repaint(int num, int law_num, int under_num)
    {
        float[] agressions = new float[3];
        // Fills one weight per class; weight i blends classes[i] with classes[i+3] below.
        GameUtils.CalculateAvAgrFloat(GlobalScript.inst.gameState, agressions);

        scrollScript.can_mouse_scroll = true;
        is_showed = true;
        gameObject.SetActive(true);
        controller.WindowStateChanged();

        // Argument {0} is a newline, then the title, then a name and mark for parties 0 to 6, then
        // three class marks. For example classes[0]=1, classes[3]=3 and weight 0.5 give 2, which
        // earns a tick only when under_num is 2.
        string str = string.Format(LanguageManager.inst.gui_text[340], '\n', LanguageManager.inst[GameText.GUI, num],
            LanguageManager.inst.GetPartyName(0), (GlobalScript.inst.gameRules.laws[law_num].party[0] == under_num) ? " <color=green>☑</color>" : " <color=red>✖</color>",
            LanguageManager.inst.GetPartyName(1), (GlobalScript.inst.gameRules.laws[law_num].party[1] == under_num) ? " <color=green>☑</color>" : " <color=red>✖</color>",
            LanguageManager.inst.GetPartyName(2), (GlobalScript.inst.gameRules.laws[law_num].party[2] == under_num) ? " <color=green>☑</color>" : " <color=red>✖</color>",
            LanguageManager.inst.GetPartyName(3), (GlobalScript.inst.gameRules.laws[law_num].party[3] == under_num) ? " <color=green>☑</color>" : " <color=red>✖</color>",
            LanguageManager.inst.GetPartyName(4), (GlobalScript.inst.gameRules.laws[law_num].party[4] == under_num) ? " <color=green>☑</color>" : " <color=red>✖</color>",
            LanguageManager.inst.GetPartyName(5), (GlobalScript.inst.gameRules.laws[law_num].party[5] == under_num) ? " <color=green>☑</color>" : " <color=red>✖</color>",
            LanguageManager.inst.GetPartyName(6), (GlobalScript.inst.gameRules.laws[law_num].party[6] == under_num) ? " <color=green>☑</color>" : " <color=red>✖</color>",
            (interpolate(GlobalScript.inst.gameRules.laws[law_num].classes[0], GlobalScript.inst.gameRules.laws[law_num].classes[3], agressions[0]) == under_num) ? " <color=green>☑</color>" : " <color=red>✖</color>",
            (interpolate(GlobalScript.inst.gameRules.laws[law_num].classes[1], GlobalScript.inst.gameRules.laws[law_num].classes[4], agressions[1]) == under_num) ? " <color=green>☑</color>" : " <color=red>✖</color>",
            (interpolate(GlobalScript.inst.gameRules.laws[law_num].classes[2], GlobalScript.inst.gameRules.laws[law_num].classes[5], agressions[2]) == under_num) ? " <color=green>☑</color>" : " <color=red>✖</color>");
        
        fontMaterial.SetFloat("max_y", text_max.transform.position.y);
        fontMaterial.SetFloat("min_y", text_min.transform.position.y);

        // Lines are first counted at full width only to choose between the plain and the scrolling
        // layout.
        int lines = MessageManager.CountLines(font, max_length / textMesh.characterSize, str, textMesh.fontSize);

        if(lines <= max_lines)
        {
            is_scrolled = false;
            ScrollSystem.SetActive(false);
            textMesh.text = MessageManager.Perenos(font, max_length / textMesh.characterSize, str, textMesh.fontSize, ref lines);
        }
        else
        {
            is_scrolled = true;
            ScrollSystem.SetActive(true);
            textMesh.text = MessageManager.Perenos(font, max_length2 / textMesh.characterSize, str, textMesh.fontSize, ref lines);
            // Scroll range grows with the extra lines: baseheight 0.8, characterSize 0.1 and 8
            // lines give 0.8*0.1*3=0.24 above the top position.
            min_textmesh_position_y = max_textmesh_position_y+ baseheight * textMesh.characterSize * (lines - max_lines);
            scrollScript.SetK(1f);
        }
        
        // Both layouts start with the text at the cached top position.
        textMesh.transform.localPosition = new Vector3(textMesh.transform.localPosition.x, max_textmesh_position_y, textMesh.transform.localPosition.z);
    }

    void IScrollReceiver.Repaint()
    {
        textMesh.transform.localPosition = new Vector3(textMesh.transform.localPosition.x, Utils.Lerp(min_textmesh_position_y, max_textmesh_position_y, scrollScript.k_now), textMesh.transform.localPosition.z);
    }
}
