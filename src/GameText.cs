/// <summary>
/// Categories of game text: system, event, GUI and credits.
/// </summary>
public enum GameText {
    System,
    Event,
    GUI,
    Credits 
}
