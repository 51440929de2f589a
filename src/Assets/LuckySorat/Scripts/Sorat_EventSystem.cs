/// <summary>
/// Lucky Sorat's event hub; all its behaviour comes from Spintowin_EventSystem.
/// </summary>
public class Sorat_EventSystem : Spintowin_EventSystem {}
