/*
 * Wraps a Windows Forms control with a description, a group and a default-settings flag; the
 * generic variant adds an endpoint id of type U.
 */
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Configuration
{
    public interface IFormTerminal
    {
        Control Control { get; }
        string Desc { get; }
        string Group { get; }
        bool HasDefaultSettings { get; }
        
        void DisposeControl();
    }

    public interface IFormTerminal<U> : IFormTerminal
    {
        U EndpointId { get; }
    }
}
