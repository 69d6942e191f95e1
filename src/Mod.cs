/*
 * Holds one mod's display text, folder, install and activation flags and Steamworks file id; type
 * starts as ModType.Error.
 */
using Steamworks;

public class Mod
{
    public bool have_image;
    public string name;
    public string folder;
    /// <summary>
    /// Desription lol
    /// </summary>
    public string desc;
    public string textureurl;
    public string shortname;
    public bool installed;
    public PublishedFileId_t id_T;
    public bool activated;
    public ModType type = ModType.Error;
}
