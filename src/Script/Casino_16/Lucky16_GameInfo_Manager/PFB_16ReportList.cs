/// <summary>
/// Behaves exactly as PFB_12ReportList, adding no members of its own.
/// </summary>
public class PFB_16ReportList : PFB_12ReportList {}
