/*
 * Shows one persistent popup box of text near the mouse pointer and hides it whenever the active
 * scene changes. Init must run before Show, because it caches the sprite renderer, takes the line
 * height from the font and subscribes to scene changes. Show wraps the text with
 * MessageManager.Perenos and sizes the sprite to the wrapped lines. It then centers the text in
 * the box and clamps the box inside the main camera's view.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PopUpWindowManager : MonoBehaviour, IInit
{
    public Transform left;
    public bool is_visible;
    private SpriteRenderer spriteRenderer;
    public TextMesh textMesh;
    public GameObject text_object;
    public static PopUpWindowManager inst;
    public float default_x_size = 4.3f;
    private const float clear_size_x = 0.6f;
    private float base_height = 7f;

    void IInit.Init()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();
        inst = this;
        DontDestroyOnLoad(gameObject);
        base_height = textMesh.font.lineHeight * 0.1f;
        SceneManager.activeSceneChanged += SceneChanged;
    }

    private void SceneChanged(Scene old_scene, Scene new_scene)
    {
        Hide();
    }

    public void Hide()
    {
        is_visible = false;
        gameObject.SetActive(false);
    }

    public void Show(GUIText toshow)
    {
        Show((int)toshow);
    }

    public void Show(int toshow)
    {
        // Looks up GUI text by id, and any {0} in it becomes a newline.
        Show(string.Format(LanguageManager.inst[GameText.GUI, toshow], '\n'));
    }

    public void Show(string text)
    {
        int loC = 0;
        float maxLength = 0;
        is_visible = true;
        gameObject.SetActive(true);
        // Texts longer than 300 characters get the wider 6.3 box.
        if (text.Length > 300) default_x_size = 6.3f;
        else default_x_size = 4.3f;
        textMesh.font.RequestCharactersInTexture(text);
        // Perenos returns the wrapped text and reports through the refs the line count and the
        // widest line length. The wrap width is the box width divided by characterSize.
        text = MessageManager.Perenos(textMesh.font, default_x_size / textMesh.characterSize, text, textMesh.fontSize, ref loC, ref maxLength);
        textMesh.text = text;
        // A single line gets a box sized to its text plus padding. Several lines get a fixed width
        // of 1.2 times the default. Height grows with the line count.
        spriteRenderer.size = new Vector2(loC > 1 ? default_x_size * 1.2f : (maxLength * textMesh.characterSize + clear_size_x), base_height * textMesh.characterSize * loC + clear_size_x / 3);
        text_object.transform.localPosition = new Vector3(left.localPosition.x + (spriteRenderer.size.x - left.localPosition.x) * 0.5f, -0.09f, -0.1f);
        Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        pos.z = -9.5f;
        float size_y = Camera.main.orthographicSize;
        float size_x = Camera.main.orthographicSize * Camera.main.aspect;
        // The box extends right and down from pos, so the right and bottom edges are checked
        // against its size while the left and top are checked against pos alone.
        if (pos.x + spriteRenderer.size.x > Camera.main.transform.position.x + size_x)
        {
            pos.x = Camera.main.transform.position.x + size_x - spriteRenderer.size.x;
        }
        if (pos.x < Camera.main.transform.position.x - size_x)
        {
            pos.x = Camera.main.transform.position.x - size_x;
        }
        if (pos.y > Camera.main.transform.position.y + size_y)
        {
            pos.y = Camera.main.transform.position.y + size_y;
        }
        if (pos.y - spriteRenderer.size.y < Camera.main.transform.position.y - size_y)
        {
            pos.y = Camera.main.transform.position.y - size_y + spriteRenderer.size.y;
        }
        transform.position = pos;
    }
}
