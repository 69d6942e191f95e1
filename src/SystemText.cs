/// <summary>
/// Keys for system text entries; each value is its declaration index.
/// </summary>
public enum SystemText {
    track_name_0,
    track_name_1,
    track_name_2,
    track_name_3,
    track_name_4,
    track_name_5,
    track_name_6,
    track_name_7,
    track_name_8,
    track_name_9,
    fascist,
    conservative,
    liberal,
    social_democratic,
    nationalist,
    socialist,
    communist,
    /// <summary>
    /// These follow the seven party entries, so track_name_10 to track_name_12 are 17 to 19, not 10
    /// to 12.
    /// </summary>
    track_name_10,
    track_name_11,
    track_name_12
}
