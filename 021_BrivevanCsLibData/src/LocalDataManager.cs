/*
 * Declares the delegate for local data manager errors, carrying LocalDataManagerErrorEventArgs.
 */
using System.Windows;
using System.Windows.Forms;
using System.Security.Cryptography;
using NLog;

namespace Brivevan.Cs.Lib.Data
{
	public delegate void LocalDataManagerEventHandler(object sender, LocalDataManagerErrorEventArgs e);
}
