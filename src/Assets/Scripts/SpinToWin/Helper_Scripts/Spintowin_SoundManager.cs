/// <summary>
/// Adds no members; all of its behaviour comes from Sorat_SoundManager.
/// </summary>
public class Spintowin_SoundManager : Sorat_SoundManager {}
