/*
 * Lays out a mod description in a TextMesh and makes it scrollable when it runs past five lines.
 * Awake records the top local y, SetText wraps the text with MessageManager.Perenos and either
 * pins it at that y or works out the far scroll position, and the scroll script calls Repaint to
 * place the text by its k_now value.
 */
using UnityEngine;

public class ModDescriptionHandler : MonoBehaviour, IScrollReceiver
{
    public GameObject ScrollSystem;
    public GenericScrollScript scrollScript;
    private float max_textmesh_position_y;
    private float min_textmesh_position_y;
    const int max_lines = 5;

    public float baseheight = 7;
    public float max_length = 28.08f;
    public GameObject text_max;
    public GameObject text_min;
    public Material fontMaterial;

    private bool is_scrolled = false;

    public TextMesh textMesh;
    public Font font;
    public void SetText(string text)
    {
        Debug.Log(text);
        fontMaterial.SetFloat("max_y", text_max.transform.position.y);
        fontMaterial.SetFloat("min_y", text_min.transform.position.y);

        fontMaterial.SetFloat("max_y", text_max.transform.position.y);
        fontMaterial.SetFloat("min_y", text_min.transform.position.y);

        int lines = 0;
        // The width passed is max_length measured in characters of the current size; lines is
        // filled by the call and decides whether scrolling is needed.
        textMesh.text = MessageManager.Perenos(font, max_length / textMesh.characterSize, text, textMesh.fontSize, ref lines);

        if (lines <= max_lines)
        {
            is_scrolled = false;
            ScrollSystem.SetActive(false);
            textMesh.transform.localPosition = new Vector3(textMesh.transform.localPosition.x, max_textmesh_position_y, textMesh.transform.localPosition.z);
        }
        else
        {
            is_scrolled = true;
            ScrollSystem.SetActive(true);
            // The range grows with the lines past five: baseheight 7, characterSize 0.1 and 8
            // lines give 7 × 0.1 × 3 = 2.1 above the top position.
            min_textmesh_position_y = max_textmesh_position_y + baseheight * textMesh.characterSize * (lines - max_lines);
            scrollScript.SetK(1);
            textMesh.transform.localPosition = new Vector3(textMesh.transform.localPosition.x, Utils.Lerp(min_textmesh_position_y, max_textmesh_position_y, scrollScript.k_now), textMesh.transform.localPosition.z);
        }

    }

    void IScrollReceiver.Repaint()
    {
        textMesh.transform.localPosition = new Vector3(textMesh.transform.localPosition.x, Utils.Lerp(min_textmesh_position_y, max_textmesh_position_y, scrollScript.k_now), textMesh.transform.localPosition.z);
    }

    void Awake()
    {
        max_textmesh_position_y = text_max.transform.localPosition.y;
        min_textmesh_position_y = text_min.transform.localPosition.y;

    }
}
