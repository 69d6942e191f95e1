/// <summary>
/// Contract for types that expose one parameterless Init method.
/// </summary>
public interface IInit
{
    void Init();
}
