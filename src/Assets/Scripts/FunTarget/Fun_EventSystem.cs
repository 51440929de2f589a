public class Fun_EventSystem : Spintowin_EventSystem {}
