/*
 * Saves and restores the main form's bounds and window state as a layout item. Reading LayoutParam
 * captures the form's current normal bounds and state as "left,top,width,height,state". Setting it
 * parses such a string into the fields without touching the form. Update then applies the fields
 * through the Invoke helpers, moving the form to the primary screen if its saved top-left point
 * lies on no screen's working area. The constructor seeds the fields from the form, and
 * LayoutFinished reapplies the minimum size captured there.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.MainForm
{
    public class ZyDeskMainFormDimensions : ILayoutItem, IComparable<ILayoutItem>
    {
        private Form form;

        private int height = 600;
        private int width = 800;
        private int left;
        private int top;
        private FormWindowState windowstate;
        /// <summary>
        /// Captured only when both minimum dimensions are positive; otherwise it stays Size.Empty
        /// and LayoutFinished applies that.
        /// </summary>
        private Size originalMiniumumSize;
        private string layoutidentifier;

        public LayoutFamily LayoutFamily
        {
            get
            {
                return LayoutFamily.MainForm;
            }
        }

        public string LayoutIdentifier
        {
            get
            {
                return this.layoutidentifier;
            }
        }

        /// <summary>
        /// When the form is maximized or minimized, RestoreBounds holds its normal-state bounds, so
        /// the stored size is the one the form returns to.
        /// </summary>
        private void GetFormValues()
        {
            this.windowstate = this.form.WindowState;

            switch (form.WindowState)
            {
                case FormWindowState.Maximized:
                case FormWindowState.Minimized:

                    this.left = this.form.RestoreBounds.Left;
                    this.top = this.form.RestoreBounds.Top;
                    this.width = this.form.RestoreBounds.Width;
                    this.height = this.form.RestoreBounds.Height;

                    break;

                default:

                    this.left = this.form.Left;
                    this.top = this.form.Top;
                    this.width = this.form.Width;
                    this.height = this.form.Height;

                    break;
            }
        }

        public string LayoutParam
        {
            get
            {
                this.GetFormValues();

                StringBuilder sb = new StringBuilder();
                sb.Append(this.left);
                sb.Append(',');
                sb.Append(this.top);
                sb.Append(',');
                sb.Append(this.width);
                sb.Append(',');
                sb.Append(this.height);
                sb.Append(',');
                // The state is written as its enum name, for example "100,50,1024,768,Maximized".
                sb.Append(this.windowstate);
                return sb.ToString();
            }

            set
            {
                // A string that does not split into exactly five parts leaves every field
                // unchanged. Example: "10,x,900,700,Foo" gives left 10, top 0, width 900, height
                // 700 and state Normal.
                string[] split = value.Split(',');
                if (split.Length == 5)
                {
                    if (!Int32.TryParse(split[0], out this.left))
                    {
                        this.left = 0;
                    }
                    if (!Int32.TryParse(split[1], out this.top))
                    {
                        this.top = 0;
                    }
                    if (!Int32.TryParse(split[2], out this.width))
                    {
                        this.width = 800;
                    }
                    if (!Int32.TryParse(split[3], out this.height))
                    {
                        this.height = 600;
                    }
                    if(Brivevan.Cs.Lib.Data.EnumMap<FormWindowState>.IsDefined(split[4]))
                    {
                        this.windowstate = Brivevan.Cs.Lib.Data.EnumMap<FormWindowState>.Get(split[4]);
                    }
                    else
                    {
                        this.windowstate = FormWindowState.Normal;
                    }
                }
            }
        }

        public ZyDeskMainFormDimensions(Form form, string layoutidentifier)
        {
            this.form = form;
            this.layoutidentifier = layoutidentifier;

            // The form's height is used only when both size limits are set and it lies strictly
            // between them; otherwise the 600 default stays. Width follows the same rule with its
            // 800 default.
            if (form.MaximumSize.Height > 0 && form.MinimumSize.Height > 0 &&
                form.Height < form.MaximumSize.Height && form.Height > form.MinimumSize.Height)
            {
                this.height = form.Height;
            }

            if (form.MaximumSize.Width > 0 && form.MinimumSize.Width > 0 &&
                form.Width < form.MaximumSize.Width && form.Width > form.MinimumSize.Width)
            {
                this.width = form.Width;
            }

            // A negative position is ignored and the field stays 0.
            if (form.Left >= 0)
            {
                this.left = form.Left;
            }

            if (form.Top >= 0)
            {
                this.top = form.Top;
            }

            if (form.MinimumSize.Height > 0 && form.MinimumSize.Width > 0)
            {
                this.originalMiniumumSize = form.MinimumSize;
            }
        }

        /// <summary>
        /// Within the same family, items are ordered by the hash codes of their runtime types,
        /// which gives a fixed but arbitrary order; otherwise they are ordered by family.
        /// </summary>
        public int CompareTo(ILayoutItem item)
        {
            if (this.LayoutFamily.Equals(item.LayoutFamily))
            {
                return GetType().GetHashCode().CompareTo(item.GetType().GetHashCode());
            }

            return this.LayoutFamily.CompareTo(item.LayoutFamily);
        }

        public void Update()
        {
            // Brings the form to Normal first so that the bounds set below apply to its
            // normal-state rectangle; it is shown briefly for the change and then hidden again.
            if (form.WindowState != FormWindowState.Normal)
            {
                Invoke.Show(form);
                Invoke.WindowState(form, FormWindowState.Normal);
                Invoke.Hide(form);
            }

			// Test if the form was moved outside the working area of all screens but the primary Screen
			Point location = new Point(this.left, this.top);
			// found stays true only when no screen's working area contains the saved top-left
			// point.
			bool found = true;
			foreach (Screen screen in Screen.AllScreens)
			{
				if (screen.WorkingArea.Contains(location))
				{
					found = false;
					break;
				}
			}
			if (found)
			{
				// use the primary screen as a default working area
				Screen primary = Screen.PrimaryScreen;

				this.left = primary.WorkingArea.Left;
				this.top = primary.WorkingArea.Top;
			}

			// set the forms dimensions
            Invoke.Left(form, this.left);
            Invoke.Top(form, this.top);
            Invoke.Height(form, this.height);
            Invoke.Width(form, this.width);
            
            // After switching to the saved state, the form is hidden again, except when the state
            // is Minimized.
            if (this.windowstate != form.WindowState)
            {
                Invoke.Show(form);
                Invoke.WindowState(form, this.windowstate);
                switch (this.windowstate)
                {
                    case FormWindowState.Maximized:
                        Invoke.Hide(form);
                        break;

                    case FormWindowState.Minimized:
                        break;

                    default:
                        Invoke.Hide(form);
                        break;
                }
            }
        }

        /// <summary>
        /// Does nothing; the defaults come from the field initializers and the constructor.
        /// </summary>
        public void SetDefaultValues()
        {
        }

        public void LayoutFinished()
        {
            // Reapplies the minimum size captured in the constructor.
            Invoke.MinimumSize(this.form, this.originalMiniumumSize);
        }
    }
}
