namespace nongyecaiji.mirimex
{
    /// <summary>
    /// Made by Form4 when it is built; nothing is called on it.
    /// </summary>
    public class Info
    {
    }
}
