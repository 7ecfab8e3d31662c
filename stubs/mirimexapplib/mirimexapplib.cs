// Stand-in for the maker's start-up library, which is outside code and not at hand. Every type
// of the program calls Startup() from its static constructor; here there is nothing to start,
// and this stand-in decodes nothing.
public static class mirimexapplib
{
    public static void Startup()
    {
    }
}
