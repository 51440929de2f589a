/// <summary>
/// The shared report row (Sorat_PFB_Report) unchanged, under the Spintowin name.
/// </summary>
public class Spintowin_PFB_Report : Sorat_PFB_Report {}
