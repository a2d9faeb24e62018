/*
 * Builds a read-only overview of every defined keyboard shortcut in KeyActionProvider.KeyActions,
 * one GroupBox per group, with descriptions in a left column and key text in a right column. Any
 * key text used by more than one action is drawn bold in its own color, so conflicts stand out.
 * Init lays everything out in two passes over the same sorted lists, first the descriptions and
 * then the key texts, so that each key lines up with its description. It runs only once until
 * Inited is set back to false. It caps the height at 90% of the given limit and relies on
 * AutoScroll beyond that. GetColor supplies the highlight colors.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.MainForm
{
    public class ShortcutListControl : UserControl
    {
        private const string logId = "ShortcutListControl";

        /// <summary>
        /// Group name to its actions; cleared and refilled by each Init.
        /// </summary>
        private Dictionary<string, List<KeyActionProvider.KeyActionInfo>> shortcuts;

        public event System.EventHandler Close;

        /// <summary>
        /// Init returns at once while this is true; setting Inited to false forces the next Init to
        /// rebuild.
        /// </summary>
        private bool inited = false;

        public bool Inited
        {
            get
            {
                return this.inited;
            }
            set
            {
                this.inited = value;
            }
        }

        public ShortcutListControl()
        {
            InitializeComponent();

            this.shortcuts = new Dictionary<string,List<KeyActionProvider.KeyActionInfo>>();
        }

        public void Init(int maximumHeight)
        {
            if (this.Inited) return;

            this.Inited = true;

            this.shortcuts.Clear();

            // Walks backwards because RemoveAt shifts later indexes; only GroupBoxes are removed,
            // so other child controls stay.
            for (int i = this.Controls.Count - 1; i >= 0; i--)
            {
                Control old = this.Controls[i];
                if (old is GroupBox)
                {
                    this.Controls.RemoveAt(i);
                    old.Dispose();
                }
            }

            // Provisional width while labels are placed; the final width is set at the end of
            // Init.
            this.Width = 1000;

            foreach (Brivevan.Cs.Lib.Windows.Forms.KeyActionProvider.KeyActionInfo info in Brivevan.Cs.Lib.Windows.Forms.KeyActionProvider.KeyActions.Values)
            {
                // Actions without a group, or with no key text, are left out of the list.
                if (string.IsNullOrEmpty(info.Group))
                {
                    continue;
                }

                if (info.Collection == null || string.IsNullOrEmpty(info.Collection.ToString()))
                {
                    // This shortcut is not defined, don't display it
                    continue;
                }

                if (!this.shortcuts.ContainsKey(info.Group))
                {
                    this.shortcuts[info.Group] = new List<KeyActionProvider.KeyActionInfo>();
                }

                // Relies on KeyActionInfo's equality; a repeat is logged and not added a second
                // time.
                if (this.shortcuts[info.Group].Contains(info))
                {
                    Brivevan.Cs.Lib.Data.Log.LogWarningLowLevel(logId,
                            string.Format("Init shortcuts already contains: id = {0}, group = {1}, shortcut = {2}",
                            info.Id, info.Group, info.Collection.ToString())
                        );
                }
                else
                {
                    this.shortcuts[info.Group].Add(info);
                }
            }

            // create a dictionary to find out if a shortcut is used more than once
            Dictionary<string, int> collectionCount = new Dictionary<string, int>();
            // Applies the same filters as the first loop but counts key texts across all groups.
            // For example, two actions in different groups bound to the same keys give a count of
            // 2 and are highlighted.
            foreach (Brivevan.Cs.Lib.Windows.Forms.KeyActionProvider.KeyActionInfo info in Brivevan.Cs.Lib.Windows.Forms.KeyActionProvider.KeyActions.Values)
            {
                if (string.IsNullOrEmpty(info.Group))
                {
                    continue;
                }

                if (info.Collection == null || string.IsNullOrEmpty(info.Collection.ToString()))
                {
                    // This shortcut is not defined, don't display it
                    continue;
                }

                if (!collectionCount.ContainsKey(info.Collection.ToString()))
                {
                    collectionCount[info.Collection.ToString()] = 0;
                }

                collectionCount[info.Collection.ToString()]++;
            }

            Dictionary<string, Color> repeatedShortcuts = new Dictionary<string, Color>();

            int colorCounter = 0;
            // The color index advances only for repeated keys, so the first repeated key in
            // enumeration order gets GetColor(0), the next GetColor(1), and so on.
            foreach (string shortcut in collectionCount.Keys)
            {
                if (collectionCount[shortcut] > 1)
                {
                    repeatedShortcuts[shortcut] = this.GetColor(colorCounter++);
                }
            }

            // Bottom of the last group box placed so far; each new box goes 5 px below it.
            int currentHeight = 10;
            int maximumWidth = 0;

            List<GroupBox> groupBoxes = new List<GroupBox>();

            foreach (string group in this.shortcuts.Keys)
            {
                // Starts at 13 to leave room for the group caption; each label is placed 5 px
                // below the previous label's bottom.
                int height = 13;
                GroupBox gb = new GroupBox();
                gb.Location = new Point(14, currentHeight + 5);
                gb.Text = group;
                gb.ForeColor = Color.DimGray;
                this.Controls.Add(gb);

                List<KeyActionProvider.KeyActionInfo> list = this.shortcuts[group];
                // Sorting here also fixes the order used by the key-text pass below, which walks
                // the same list with the same y steps.
                list.Sort();

                gb.Width = 800;

                foreach (KeyActionProvider.KeyActionInfo info in list)
                {
                    Label description = new Label();
                    // Label treats '&' as a mnemonic prefix by default, so it is removed from the
                    // shown text.
                    description.Text = info.Description.Replace("&", "") + ":";
                    description.ForeColor = Color.Black;
                    description.AutoSize = true;
                    gb.Controls.Add(description);

                    description.Location = new Point(5, height + 5);
                    height = description.Bottom;

                    // Widest description right edge; the key column starts just past it.
                    if (maximumWidth < description.Right)
                        maximumWidth = description.Right;
                }
                gb.Height = height + 5;
                currentHeight = gb.Bottom;

                groupBoxes.Add(gb);
            }

            // Example with maximumHeight 600: content 560 px high exceeds 540, so the height
            // becomes 540 and 18 px are reserved for a scrollbar; content 300 px high gives a
            // height of 330.
            int anchordHeight = currentHeight + 5;
            int scrollbarwidth = 0;

            if (anchordHeight > maximumHeight * 0.9)
            {
                this.Height = (int)(maximumHeight * 0.9);
                scrollbarwidth = 18;
            }
            else
            {
                this.Height = anchordHeight + 25;
            }

            int counter = 0;

            int start = maximumWidth + 15;

            // Group boxes are taken by position, which relies on shortcuts.Keys enumerating in the
            // same order as in the first pass; the dictionary is not changed between the two
            // passes.
            foreach (string group in this.shortcuts.Keys)
            {
                int height = 13;

                GroupBox gb = groupBoxes[counter++];

                List<KeyActionProvider.KeyActionInfo> list = this.shortcuts[group];

                foreach (KeyActionProvider.KeyActionInfo info in list)
                {
                    Label description = new Label();
                    description.Text = info.Collection.ToString();
                    if (repeatedShortcuts.ContainsKey(info.Collection.ToString()))
                    {
                        description.ForeColor = repeatedShortcuts[info.Collection.ToString()];
                        description.Font = new Font(description.Font, FontStyle.Bold);
                    }
                    else
                    {
                        description.ForeColor = Color.Black;
                    }
                    description.AutoSize = true;
                    gb.Controls.Add(description);

                    description.Location = new Point(start, height + 5);
                    height = description.Bottom;

                    // maximumWidth now ends at the widest key text, which sets the common width of
                    // all the group boxes.
                    if (maximumWidth < description.Right)
                        maximumWidth = description.Right;
                }
            }

            foreach (GroupBox gb in groupBoxes)
            {
                gb.Width = maximumWidth + 15;
            }

            // All boxes share x = 14 and the same width, so the first one gives the right edge for
            // the whole control; with no groups the width falls back to 150.
            if (groupBoxes.Count > 0)
            {
                this.Width = groupBoxes[0].Right + 10 + scrollbarwidth;
            }
            else
            {
                this.Width = 150;
            }
        }       

        private void okButton_Click(object sender, System.EventArgs e)        
        {
            if (this.Close != null)
            {
                Close(this, e);
            }
        }

        /// <summary>
        /// Example: groupNumber 0 gives (0,100,0), 1 gives (0,0,100), 2 gives (100,0,0) and 3 gives
        /// (0,200,100). From groupNumber 6 on, a channel would pass 255, so each channel is capped
        /// at 255, the most Color.FromArgb accepts.
        /// </summary>
        public Color GetColor(int groupNumber)
        {
            groupNumber++;

            int[] colors = new int[3];

            // groupNumber is now at least 1. ceil(n/3) gives level 1 for n = 1 to 3, 2 for 4 to 6,
            // and so on.
            int level = (int)decimal.Ceiling(new decimal(groupNumber / 3f));

            // n % 3 picks the channel: 1 green, 2 blue, 0 red.
            colors[groupNumber % 3] = System.Math.Min(level * 100, 255);

            if (groupNumber > 3)
            {
                // From the fourth color on, the following channel gets the previous level.
                // Example: groupNumber 4 gives n = 5 and level 2, so blue is 200 and red is 100,
                // which is (100,0,200).
                colors[(groupNumber + 1) % 3] = System.Math.Min((level - 1) * 100, 255);
            }

            return Color.FromArgb(colors[0], colors[1], colors[2]);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ShortcutListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "ShortcutListControl";
            this.Size = new System.Drawing.Size(340, 285);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
