/*
 * Declares an empty internal Shortcut class with no members or behavior.
 */
namespace Brivevan.Cs.Lib.Windows.Forms
{
    class Shortcut
    {
    }
}
