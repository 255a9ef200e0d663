// Stand-in for the vendor's ad service (mySoftAD): the real one fetches and pops up the vendor's ads.
// Here it shows nothing; the program calls it at start (Load) and at quit (PopupHome).
public class mySoftAD
{
    public static void Load() { }

    public static void PopupHome() { }
}
