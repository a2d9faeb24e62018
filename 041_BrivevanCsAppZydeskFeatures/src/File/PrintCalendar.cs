/*
 * Shows a print preview of a calendar document in two ways. PrintCalendar is an MDI child form
 * with its own PrintPreviewControl and a localized tool strip. PrintPreviewDialogWithPrintDialog
 * rearranges the stock preview dialog's tool strip by reflection. PrintCalendar takes that dialog
 * as the source of its size and its PrintDocument, so both views render the same document object.
 * In both views, Print opens a PrintDialog before printing, and Page Setup writes the chosen
 * printer and page settings back into that shared document. After a page setup the form rebuilds
 * its preview control, while the dialog calls its refresh delegate and closes.
 */
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.App.Zydesk.Properties;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System;
using System.Reflection;
using System.Drawing.Printing;

namespace Brivevan.Cs.App.Zydesk.Features.File
{
    public partial class PrintCalendar : MdiChildForm
    {
        /// <summary>
        /// The dialog supplies only the window size and the PrintDocument. The preview control
        /// holds the same document reference, so page settings changed here also apply to the
        /// dialog's document.
        /// </summary>
        public PrintCalendar(PrintPreviewDialogWithPrintDialog dialog, LanguageConfig langconf)
            : base("PrintCalendar")
        {
            // This must run first because printPreviewControl1, toolStrip2 and panel1 used below
            // are created there.
            InitializeComponent();

            base.Width = dialog.Width;
            base.Height = dialog.Height;
            base.IsDockable = false;
            printPreviewControl1.Document = dialog.Document;

            // Captions come from the language config. The zoom in and zoom out buttons are
            // image-only and Fit is text-only.
            printButton = new ToolStripButton(langconf.EntryString(LanguageIdentifiers.print_print), Resources.PrintHS);
            printSetupButton = new ToolStripButton(langconf.EntryString(LanguageIdentifiers.print_setup), Resources.PrintSetupHS);
            previousButton = new ToolStripButton(langconf.EntryString(LanguageIdentifiers.print_previous_page), Resources.LeftArrow);
            nextButton = new ToolStripButton(langconf.EntryString(LanguageIdentifiers.print_next_page), Resources.RightArrow);
            zoomOut = new ToolStripButton(Resources.ZoomOutHS);
            zoomIn = new ToolStripButton(Resources.ZoomInHS);
            zoomFit = new ToolStripButton(langconf.EntryString(LanguageIdentifiers.print_fit));

            ((Bitmap)printButton.Image).MakeTransparent();
            ((Bitmap)printSetupButton.Image).MakeTransparent();
            ((Bitmap)previousButton.Image).MakeTransparent();
            ((Bitmap)nextButton.Image).MakeTransparent();
            ((Bitmap)zoomIn.Image).MakeTransparent();
            ((Bitmap)zoomOut.Image).MakeTransparent();

            // zoomFit is left out of the MakeTransparent calls above because it has no image to
            // cast. The order of these Add calls sets the left-to-right order on the strip.
            toolStrip2.Items.Add(printButton);
            toolStrip2.Items.Add(printSetupButton);
            toolStrip2.Items.Add(previousButton);
            toolStrip2.Items.Add(nextButton);
            toolStrip2.Items.Add(zoomOut);
            toolStrip2.Items.Add(zoomIn);
            toolStrip2.Items.Add(zoomFit);

            printButton.Click += new EventHandler(printButton_Click);
            printSetupButton.Click += new EventHandler(printSetupButton_Click);
            previousButton.Click += new EventHandler(previousButton_Click);
            nextButton.Click += new EventHandler(nextButton_Click);
            zoomIn.Click += new EventHandler(zoomIn_Click);
            zoomOut.Click += new EventHandler(zoomOut_Click);
            zoomFit.Click += new EventHandler(zoomFit_Click);

            // Closing through the MDI frame routes into the same Cancel path as button3.
            base.CloseClicked += new EventHandler(PrintCalendar_CloseClicked);
        }

        /// <summary>
        /// Printing goes through a PrintDialog bound to the document, so the printer picked there
        /// is used by Print. Cancel prints nothing.
        /// </summary>
        private void printButton_Click(object sender, EventArgs e)
        {
            PrintDialog pdialog = new PrintDialog();
            pdialog.Document = printPreviewControl1.Document;

            if (pdialog.ShowDialog() == DialogResult.OK)
            {
                printPreviewControl1.Document.Print();
            }
        }

        private void printSetupButton_Click(object sender, EventArgs e)
        {
            PageSetupDialog psetup = new PageSetupDialog();
            psetup.Document = printPreviewControl1.Document;
            if (psetup.ShowDialog() == DialogResult.OK)
            {
                // Settings are copied back only on OK. Cancel leaves the document as it was.
                printPreviewControl1.Document.PrinterSettings = psetup.PrinterSettings;
                printPreviewControl1.Document.DefaultPageSettings = psetup.PageSettings;
                if (RegionInfo.CurrentRegion.IsMetric)
                {
                    // Margins are converted from PrinterUnit.Display (hundredths of an inch) to
                    // tenths of a millimetre on metric regions, so a margin of 100 (one inch)
                    // becomes 254.
                    printPreviewControl1.Document.DefaultPageSettings.Margins = PrinterUnitConvert.Convert(printPreviewControl1.Document.DefaultPageSettings.Margins, PrinterUnit.Display, PrinterUnit.TenthsOfAMillimeter);
                }

                // Reload preview control
                PrintPreviewControl newpreviewcontrol = new PrintPreviewControl();
                // A fresh control on the same document makes the preview render again with the new
                // page settings. Only Document and Dock are set, so zoom and start page go back to
                // their defaults.
                newpreviewcontrol.Document = printPreviewControl1.Document;
                panel1.Controls.Remove(printPreviewControl1);
                // The old control is taken out of panel1 before it is disposed. The field is then
                // repointed so that every other handler works on the new control.
                printPreviewControl1.Dispose();
                printPreviewControl1 = newpreviewcontrol;
                newpreviewcontrol.Dock = DockStyle.Fill;
                panel1.Controls.Add(printPreviewControl1);

                Invalidate();
            }
        }

        private void previousButton_Click(object sender, EventArgs e)
        {
            // StartPage is lowered only while it is above zero, so page 0 is the floor. Next has
            // no matching check here.
            if (printPreviewControl1.StartPage > 0)
                printPreviewControl1.StartPage--;
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            printPreviewControl1.StartPage++;
        }

        private void zoomIn_Click(object sender, EventArgs e)
        {
            // Each click scales by 10%: from 1.0, zoom in gives 1.1, then 1.21.
            printPreviewControl1.Zoom *= 1.1;
        }

        private void zoomOut_Click(object sender, EventArgs e)
        {
            // Zoom out from 1.0 gives 0.9. The two steps don't cancel out: 1.0 × 1.1 × 0.9 = 0.99.
            printPreviewControl1.Zoom *= 0.9;
        }

        private void zoomFit_Click(object sender, EventArgs e)
        {
            printPreviewControl1.AutoZoom = true;
        }

        private void PrintCalendar_CloseClicked(object sender, EventArgs e)
        {
            // DialogResult is set before the click on CancelButton. The designer binds
            // CancelButton to button3, which carries DialogResult.Cancel.
            DialogResult = DialogResult.Cancel;
            CancelButton.PerformClick();
        }

        private ToolStripButton printButton;
        private ToolStripButton printSetupButton;
        private ToolStripButton previousButton;
        private ToolStripButton nextButton;
        private ToolStripButton zoomIn;
        private ToolStripButton zoomOut;
        private ToolStripButton zoomFit;
    }

    public class PrintPreviewDialogWithPrintDialog : PrintPreviewDialog
    {
        public PrintPreviewDialogWithPrintDialog(RefreshPrintDialog refreshPrintDialog, LanguageConfig langconfig)
        {
            this.refreshPrintDialog = refreshPrintDialog;

            Type t = typeof(PrintPreviewDialog);

            // The private fields toolStrip1 and printToolStripButton of PrintPreviewDialog are
            // read by name. If either is not found, GetField returns null and the GetValue below
            // throws.
            FieldInfo toolstrip1field = t.GetField("toolStrip1", BindingFlags.NonPublic | BindingFlags.Instance);
            FieldInfo printtoolstripbuttonfield = t.GetField("printToolStripButton", BindingFlags.NonPublic | BindingFlags.Instance);

            ToolStrip toolstrip1 = (ToolStrip)toolstrip1field.GetValue(this);
            ToolStripButton printtoolstripprintbutton = (ToolStripButton)printtoolstripbuttonfield.GetValue(this);

            // The stock print button is hidden rather than removed. printDialogButton takes its
            // place and borrows its tooltip.
            printtoolstripprintbutton.Visible = false;

            printDialogButton = new ToolStripButton();
            printDialogButton.ToolTipText = printtoolstripprintbutton.ToolTipText;
            printDialogButton.ImageIndex = 0;

            printSetupButton = new ToolStripButton();
            printSetupButton.ToolTipText = langconfig.EntryString(LanguageIdentifiers.print_setup);
            printSetupButton.Image = Resources.PrintSetupHS;
            ((Bitmap)printSetupButton.Image).MakeTransparent();

            // The existing items are copied out so that, after Clear, the two new buttons can be
            // added ahead of them.
            ToolStripItem[] items = new ToolStripItem[toolstrip1.Items.Count];
            for (int i = 0; i < toolstrip1.Items.Count; i++)
            {
                items[i] = toolstrip1.Items[i];
            }

            toolstrip1.Items.Clear();
            toolstrip1.Items.Add(printDialogButton);
            toolstrip1.Items.Add(printSetupButton);
            for (int i = 0; i < items.Length; i++)
            {
                toolstrip1.Items.Add(items[i]);
                // Stock items are matched by their English Text. An item whose text matches none
                // of these five keeps its text.
                if (items[i].Text == "Print")
                {
                    items[i].Text = langconfig.EntryString(LanguageIdentifiers.print_print);
                }
                else if (items[i].Text == "Print Setup")
                {
                    items[i].Text = langconfig.EntryString(LanguageIdentifiers.print_setup);
                }
                else if (items[i].Text == "Previous Page")
                {
                    items[i].Text = langconfig.EntryString(LanguageIdentifiers.print_previous_page);
                }
                else if (items[i].Text == "Next Page")
                {
                    items[i].Text = langconfig.EntryString(LanguageIdentifiers.print_next_page);
                }
                else if (items[i].Text == "Fit")
                {
                    items[i].Text = langconfig.EntryString(LanguageIdentifiers.print_fit);
                }
            }

            printDialogButton.Click += new EventHandler(printDialogButton_Click);
            printSetupButton.Click += new EventHandler(printSetupButton_Click);

            // The strip is kept so callers can reach it through TheToolstrip.
            theToolstrip = toolstrip1;
        }

        public ToolStrip TheToolstrip
        {
            get { return theToolstrip; }
        }

        /// <summary>
        /// On OK, the chosen settings are written into the document, refreshPrintDialog is called
        /// so the owner can rebuild, and only then is this dialog closed. Cancel changes nothing.
        /// </summary>
        private void printSetupButton_Click(object sender, EventArgs e)
        {
            PageSetupDialog psetup = new PageSetupDialog();
            psetup.Document = this.Document;
            if (psetup.ShowDialog() == DialogResult.OK)
            {
                this.Document.PrinterSettings = psetup.PrinterSettings;
                this.Document.DefaultPageSettings = psetup.PageSettings;
                if (RegionInfo.CurrentRegion.IsMetric)
                {
                    this.Document.DefaultPageSettings.Margins = PrinterUnitConvert.Convert(this.Document.DefaultPageSettings.Margins, PrinterUnit.Display, PrinterUnit.TenthsOfAMillimeter);
                }
                refreshPrintDialog();
                this.Close();
            }
        }

        /// <summary>
        /// Callback supplied by the owner and invoked after a confirmed page setup.
        /// </summary>
        public delegate void RefreshPrintDialog();

        private void printDialogButton_Click(object sender, EventArgs e)
        {
            // Clicks within 200 ticks of the last handled click are dropped. A tick is 100
            // nanoseconds, so the window is 20 microseconds. It counts from when lastClick is set
            // after the dialog returns.
            if (DateTime.Now.Ticks - lastClick.Ticks < 200L)
            {
                return;
            }

            PrintDialog thedialog = new PrintDialog();
            thedialog.Document = this.Document;

            if (thedialog.ShowDialog() == DialogResult.OK)
            {
                this.Document.Print();
                // After printing, the form holding this dialog is closed.
                this.FindForm().Close();
            }

            // The button's checked state is cleared whether the user printed or cancelled.
            printDialogButton.Checked = false;
            lastClick = DateTime.Now;
        }

        private ToolStripButton printDialogButton;
        private ToolStripButton printSetupButton;
        private RefreshPrintDialog refreshPrintDialog;
        private DateTime lastClick = DateTime.Now;
        private ToolStrip theToolstrip;
    }
}
