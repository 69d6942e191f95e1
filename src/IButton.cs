/// <summary>
/// Callbacks a button gets on press, pointer entry, pointer exit and staying.
/// </summary>
public interface IButton {

    void OnButtonDown();

    void OnButtonEnter();

    void OnButtonExit();

    void OnButtonStay();
}
