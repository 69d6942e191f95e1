/// <summary>
/// Build indices of the scenes that SimpleSceneScwitch2 buttons open (a negated value marks a
/// button that only shows a tooltip).
/// </summary>
public enum GameScene
{
    Settings = 2,
    Credits = 3,
    PersonalFiles = 11,
    Tutorial = 13,
    Achievements = 17,
    Manual = 20
}
