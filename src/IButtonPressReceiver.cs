/// <summary>
/// The same four button callbacks, each given an int argument, num.
/// </summary>
public interface IButtonPressReceiver {

    void OnButtonDown(int num);

    void OnButtonEnter(int num);

    void OnButtonExit(int num);

    void OnButtonStay(int num);
}
