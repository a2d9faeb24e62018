/*
 * One editable row of a colour legend: a type picker, a key text, a description, and back and fore
 * colour pickers. The row loads its values from a ColorTemplate and saves them back to one. Clicks
 * and focus on the child controls are passed on as the row's own Click and GotFocus, so a parent
 * sees the row as one unit. Changing the type checks the key and raises LegendTypeChanged, and
 * rows sort by the type's value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Data.Sql;

namespace Brivevan.Cs.Mod.Calendar
{
    public partial class ColorLegendRowControl : UserControl, IComparable<ColorLegendRowControl>
    {
        /// <summary>
        /// Supplies the display texts for the three type entries in the picker.
        /// </summary>
        public interface Lang
        {
            string Label { get; }
            string Category { get; }
            string Subject { get; }
        }

        private Lang lang;

        public event EventHandler LegendTypeChanged;

        /// <summary>
        /// Reads the selected entry's type, or Label when nothing is selected. Setting a type that
        /// is not in the list leaves the selection as it was.
        /// </summary>
        public ColorTemplate.TemplateType LegendType
        {
            get
            {
                if (keyComboBox.SelectedIndex > -1)
                {
                     return (((ListItem<ColorTemplate.TemplateType>)(keyComboBox.SelectedItem)).Data);
                }
                return ColorTemplate.TemplateType.Label;
               
            }
            set
            {
                for (int i = 0; i < keyComboBox.Items.Count; ++i)
                {
                    if (((ListItem<ColorTemplate.TemplateType>)(keyComboBox.Items[i])).Data == value)
                    {
                        keyComboBox.SelectedIndex = i;
                        return;
                    }
                }
            }
        }

        public string KeyText
        {
            get
            {
                return keyTextBox.Text;
            }
            set
            {
                keyTextBox.Text = value;
            }
        }

        public string DescriptionText
        {
            get
            {
                return descriptionTextBox.Text;
            }
            set
            {
                descriptionTextBox.Text = value;
            }
        }

        

        /// <summary>
        /// Colours are held as ARGB integers, matching Color.ToArgb and Color.FromArgb in the
        /// template conversions.
        /// </summary>
        public int BackColorValue
        {
            get
            {
                return backColorDialogControl.Color;
            }
            set
            {
                backColorDialogControl.Color = value;
            }
        }

        public int ForeColorValue
        {
            get
            {
                return foreColorDialogControl.Color;
            }
            set
            {
                foreColorDialogControl.Color = value;
            }
        }
        /// <summary>
        /// The entries are listed as Label, Category, Subject, and selecting index 0 makes Label
        /// the starting type. The designer has already hooked SelectedIndexChanged, so this
        /// selection runs Verify and sets the empty key to 0.
        /// </summary>
        public ColorLegendRowControl(Lang langconf)
        {
            InitializeComponent();

            lang = langconf;

            keyComboBox.Items.AddRange(new object[] { 
                new ListItem<ColorTemplate.TemplateType>(ColorTemplate.TemplateType.Label, langconf.Label),
                new ListItem<ColorTemplate.TemplateType>(ColorTemplate.TemplateType.Category, langconf.Category),
                new ListItem<ColorTemplate.TemplateType>(ColorTemplate.TemplateType.Subject, langconf.Subject),
            });
            keyComboBox.SelectedIndex = 0;
            keyTextBox.GotFocus += new EventHandler(subControlGotFocus);
            descriptionTextBox.GotFocus += new EventHandler(subControlGotFocus);
            backColorDialogControl.GotFocus += new EventHandler(subControlGotFocus);
            foreColorDialogControl.GotFocus += new EventHandler(subControlGotFocus);



        }

        /// <summary>
        /// Passes a child control's focus on as the row's own GotFocus; the key combo box is not
        /// hooked to it.
        /// </summary>
        protected void subControlGotFocus(object sender, EventArgs e)
        {
            this.OnGotFocus(e);
        }

        /// <summary>
        /// The type is set before the key so that Verify, which runs when the type changes, cannot
        /// overwrite the template's match with 0.
        /// </summary>
        public void FromColorTemplate(ColorTemplate template)
        {
            LegendType = template.Type;
            KeyText = template.Match;
            DescriptionText = template.Description;
            BackColorValue = template.BackColor.ToArgb();
            ForeColorValue = template.ForeColor.ToArgb();
        }

        /// <summary>
        /// Builds a new template from the current fields; GenericLanguage is always false here.
        /// </summary>
        internal ColorTemplate ToTemplate()
        {
            ColorTemplate template = new ColorTemplate(LegendType, KeyText, DescriptionText,
                Color.FromArgb(BackColorValue), Color.FromArgb(ForeColorValue), false);
            return template;
        }

        /// <summary>
        /// Compares by the enum's numeric value, so Category (0) sorts before Label (1) and Subject
        /// (2), which is not the picker order.
        /// </summary>
        public int CompareTo(ColorLegendRowControl row)
        {
            return this.LegendType.CompareTo(row.LegendType);
        }

        private void keyComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Verify();
            EventHandler handler = LegendTypeChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// For Label rows the key must parse as an int, and any other text, including empty text,
        /// is replaced by 0. Rows of other types accept any key.
        /// </summary>
        private void Verify()
        {
            if (LegendType == ColorTemplate.TemplateType.Label)
            {
                string text = keyTextBox.Text;
                int result;
                if (!int.TryParse(text, out result))
                {
                    keyTextBox.Text = "0";
                }
            }
        }

        /// <summary>
        /// Each child control's click is raised again as the row's own Click.
        /// </summary>
        private void keyComboBox_Click(object sender, EventArgs e)
        {
            this.OnClick(e);
        }

        private void keyTextBox_Click(object sender, EventArgs e)
        {
            this.OnClick(e);
        }

        private void descriptionTextBox_Click(object sender, EventArgs e)
        {
            this.OnClick(e);
        }

        private void backColorDialogControl_Click(object sender, EventArgs e)
        {
            this.OnClick(e);
        }

        private void foreColorDialogControl_Click(object sender, EventArgs e)
        {
            this.OnClick(e);
        }


    }
}
