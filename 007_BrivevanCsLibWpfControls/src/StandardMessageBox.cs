/*
 * Declares the handler signature for events that carry StandardMessageEventArgs.
 */
using System.Windows.Controls;
using System.Windows.Interop;


namespace Brivevan.Cs.Lib.WpfControls
{
    public delegate void StandardMeesageEventHandler(object sender, StandardMessageEventArgs e);
}
