// Stand-in for the TaskbarNotifier popup (namespace CustomUIControls) used by 053's balloon
// actions and 041: a small borderless window above the taskbar that shows a title and a text for
// a while, then hides. Clicking the text raises ContentClick. ShowLastMessage shows the last one
// again. No sliding animation.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustomUIControls
{
    public class TaskbarNotifier : Form
    {
        public event EventHandler ContentClick;

        private readonly Label title = new Label { Dock = DockStyle.Top, Height = 20, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
        private readonly Label content = new Label { Dock = DockStyle.Fill };
        private readonly Timer hideTimer = new Timer();
        private string lastTitle = "", lastContent = "";
        private int lastStay = 5000;

        public Rectangle ContentRectangle { get; set; }

        public string LastTitle => lastTitle;
        public string LastContent => lastContent;

        public TaskbarNotifier()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(280, 110);
            Controls.Add(content);
            Controls.Add(title);
            content.Click += (s, e) => ContentClick?.Invoke(this, e);
            hideTimer.Tick += (s, e) => { hideTimer.Stop(); Hide(); };
        }

        public void SetBackgroundBitmap(Image image, Color transparencyColor)
        {
            BackgroundImage = image;
            TransparencyKey = transparencyColor;
        }

        public void SetCloseBitmap(Image image, Color transparencyColor, Point position)
        {
        }

        /// <summary>
        /// Shows title and text; the window goes away after timeToShow + timeToStay + timeToHide ms.
        /// </summary>
        public void Show(string titleText, string contentText, int timeToShow, int timeToStay, int timeToHide)
        {
            lastTitle = titleText ?? "";
            lastContent = contentText ?? "";
            lastStay = Math.Max(1, timeToShow + timeToStay + timeToHide);
            title.Text = lastTitle;
            content.Text = lastContent;
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Right - Width, area.Bottom - Height);
            Show();
            hideTimer.Stop();
            hideTimer.Interval = lastStay;
            hideTimer.Start();
        }

        public void ShowLastMessage()
        {
            Show(lastTitle, lastContent, 0, lastStay, 0);
        }
    }
}
