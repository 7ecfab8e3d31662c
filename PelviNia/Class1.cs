/*
 * Declares Class1, an empty public class with no members.
 */
namespace PelviNia
{
    public class Class1
    {
    }
}
