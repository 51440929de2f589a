public class Fun_PFB_Report : Sorat_PFB_Report {}
