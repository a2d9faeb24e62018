/*
 * Passes text messages through one file in a gateway directory. SendMessage writes the file, and a
 * FileSystemWatcher on that directory rereads it whenever it is written or created, stores the
 * text in Message and raises MessageReceived. Both sides create the directory if it is missing and
 * retry file access that fails, for example while the other side holds the file. Watcher events
 * arrive on a thread other than the caller's, so MessageReceived handlers run there.
 */
using System;

using System.IO;

using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.App.Zydesk.Controller
{
    public class AppConversation
    {
        private const string logId = "AppConversation";

        public readonly string APP_BRING_TO_FRONT = "APP_BRING_TO_FRONT";

        private string msg;
        public string Message
        {
            get
            {
                return msg;
            }
        }
        public event EventHandler MessageReceived;
        string gateway_dir;
        string gateway_file;
        string complete_path;
        FileSystemWatcher watcher;
        public AppConversation(string gateway_dir, string gateway_file)
        {
            this.gateway_dir = gateway_dir;
            this.gateway_file = gateway_file;
            // Joined with a backslash: directory C:\gw and file m.txt give C:\gw\m.txt.
            this.complete_path = string.Format("{0}\\{1}", gateway_dir, gateway_file);
            PrepareDir();
            watcher = new FileSystemWatcher(this.gateway_dir);
            watcher.Changed += new FileSystemEventHandler(watcher_Event);
            watcher.Created += new FileSystemEventHandler(watcher_Event);
            watcher.NotifyFilter = NotifyFilters.LastWrite;
            watcher.EnableRaisingEvents = true;
        }
        public void SendMessage(string msg)
        {
            PrepareDir();
            int idx = 0;
            // Up to ten attempts, each failure followed by a 500 ms sleep, so a caller can block
            // about five seconds; if all ten fail, the message is not written and no error is
            // raised.
            while (idx++ < 10)
            {
                try
                {
                    File.WriteAllText(complete_path, msg);
                }
                catch
                {
                    System.Threading.Thread.Sleep(500);
                    continue;
                }
                break;
            }
        }
        private void PrepareDir()
        {
            try
            {
                if (!Directory.Exists(gateway_dir))
                {
                    Directory.CreateDirectory(gateway_dir);
                }
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "PrepareDir error: ", ex);
            }
        }
        private void watcher_Event(object sender, FileSystemEventArgs e)
        {
            // Name is the file name within the watched directory, compared case-sensitively, so
            // other files there are ignored.
            if(e.Name.Equals(gateway_file))
            {
                int idx = 0;
                while (idx++ < 10)
                {
                    try
                    {
                        msg = File.ReadAllText(complete_path);
                    }
                    catch
                    {
                        System.Threading.Thread.Sleep(500);
                        continue;
                    }
                    break;
                }
                // Raised after the retries even if every read failed, in which case Message keeps
                // its previous text.
                OnMessageReceived(EventArgs.Empty);
            }
        }
        private void OnMessageReceived(EventArgs e)
        {
            if (this.MessageReceived != null)
            {
                MessageReceived(this, e);
            }
        }
    }
}
