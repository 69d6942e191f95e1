/// <summary>
/// Contract exposing one parameterless Repaint method with no return value.
/// </summary>
public interface IScrollReceiver 
{
    void Repaint(); 
}
