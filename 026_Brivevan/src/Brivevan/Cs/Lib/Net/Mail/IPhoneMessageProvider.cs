/*
 * Pushes its values into a form through the form's write-only setters.
 */
namespace Brivevan.Cs.Lib.Net.Mail
{
    public interface IPhoneMessageProvider
    {
        void SetValues(IPhoneMessageForm form);
    }
}
