/// <summary>
/// Behaves exactly as Luky12_Congratulation, adding no members of its own.
/// </summary>
public class Luky16_Congratulation : Luky12_Congratulation {}
