/*
 * Chooses whether a button shows a picture or text.
 */
namespace Brivevan.Cs.Mod.Operator.SoftphoneCenter
{
    public enum ButtonMode
    {
        picture,
        text
    }
}
