/// <summary>
/// Lucky Sorat's congratulation component; all its behaviour comes from Spintowin_Congratulation.
/// </summary>
public class Sorat_Congratulation : Spintowin_Congratulation {}
