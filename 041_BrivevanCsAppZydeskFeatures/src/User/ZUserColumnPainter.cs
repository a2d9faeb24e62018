/*
 * Draws a user's display name in a grid cell and manages the tooltips for that cell's row. Paint
 * records the latest paint arguments per row, keyed by the row's Y coordinate. When detail
 * settings are configured, Paint registers a tooltip text built from the chosen user fields. When
 * no details are configured, the tooltip handler's registration events drive the work instead.
 * Tooltips from cells on the same row are gathered, ordered left to right and attached as one
 * combined text to the recorded paint arguments. The removal events prune that per-row collection
 * again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.User
{
    using StringFormatter = Brivevan.Cs.Lib.Data.StringFormatter;
    public class ZUserColumnPainter : GridColumnStringPainter, IGridColumnPainter<Brivevan.Cs.Mod.User.User>
    {
        private Brivevan.Cs.Lib.Windows.Forms.ToolTipHandler tooltiphandler;
        /// <summary>
        /// When false, the constructor subscribes to no handler events and Paint registers no
        /// detail tooltips.
        /// </summary>
        private bool collectTooltips;
        /// <summary>
        /// A non-empty list switches the painter into the mode where Paint registers detail
        /// tooltips. In that mode, incoming registrations are ignored rather than merged.
        /// </summary>
        private List<SettingsObject> tooltipDetails;
        /// <summary>
        /// The method group is converted to a delegate once, in the constructor, and reused by
        /// every sort.
        /// </summary>
        private Comparison<Brivevan.Cs.Lib.Windows.Forms.ToolTipHandlerEventArgs> comparer;
        private bool boldonselected;
        private StringFormatter numberformatter;

        public List<SettingsObject> TooltipDetails
        {
            get { return tooltipDetails; }
            set { tooltipDetails = value; }
        }

        /// <summary>
        /// Holds, per row key, the paint arguments from the most recent Paint of that row.
        /// ToolTipRegistered reads it to decide where the merged tooltip is attached.
        /// </summary>
        private Dictionary<int, IGridPaintEventArgs> painteventmap = new Dictionary<int, IGridPaintEventArgs>();

        /// <summary>
        /// Holds, per row key, the registrations currently merged for that row, sorted by X. Both
        /// handlers change it only while holding a ZyLock on this dictionary.
        /// </summary>
        private Dictionary<int, List<ToolTipHandlerEventArgs>> tooltipeventmap = new Dictionary<int, List<ToolTipHandlerEventArgs>>();
        
        /// <summary>
        /// The bold font is built lazily. selectedbase records the grid font it was derived from,
        /// so a change of grid font can be detected.
        /// </summary>
        private Font selected = null;
        private Font selectedbase = null;

        /// <summary>
        /// Defaults to collecting tooltips and bolding selected rows.
        /// </summary>
        public ZUserColumnPainter(ToolTipHandler tooltiphandler, StringFormatter numberformatter)
            : this(tooltiphandler, numberformatter, true, true)
        {
        }

        public ZUserColumnPainter(ToolTipHandler tooltiphandler, StringFormatter numberformatter, bool collecttooltips, bool boldonselected)
        {
            this.tooltiphandler = tooltiphandler;
            this.boldonselected = boldonselected;
            collectTooltips = collecttooltips;
            this.numberformatter = numberformatter;
            // Subscriptions are made only in collecting mode, so neither handler method ever runs
            // otherwise.
            if (collecttooltips)
            {
                this.tooltiphandler.ToolTipRegistered += tooltiphandler_ToolTipRegistered;
                this.tooltiphandler.ToolTipsRemoved += tooltiphandler_ToolTipsRemoved;
            }
            comparer = ToolTipHandlerEventArgsComparer;
        }

        /// <summary>
        /// A null user paints nothing and registers nothing.
        /// </summary>
        public void Paint(Brivevan.Cs.Mod.User.User zUser, IGridPaintEventArgs e)
        {
            if (!ReferenceEquals(zUser, null))
            {
                // For an expanded row only sub-row index 0 draws the name and is recorded. For a
                // collapsed row the cell is always drawn.
                if (!e.IsExpanded || e.ExpandedIndex == 0)
                {
                    base.Paint(zUser.DisplayName, e);

                    // Cells on one row share a Y coordinate, so every column of that row maps to
                    // the same key.
                    int key = ToIdentifier(e.ClipRectangle);
                    painteventmap[key] = e;
                }
                // This check sits outside the expanded test, so detail tooltips are registered for
                // every sub-row, not just the first.
                if (collectTooltips && tooltipDetails != null && tooltipDetails.Count > 0)
                {
                    tooltiphandler.Register(BuildDetailsString(zUser), e.ClipRectangle);
                }
            }
        }

        protected override Font SolveFont(IGridPaintEventArgs e)
        {
            if (boldonselected && e.IsSelected)
            {
                // Font.Equals compares family, size, style and unit, so a new bold font is made
                // only when the grid font differs from the one the cached font was built from.
                if (selected == null || !e.GridFont.Equals(selectedbase))
                {
                    // The painter owns the cached bold font, so the old one is disposed before it
                    // is replaced.
                    if (selected != null)
                        selected.Dispose();
                    selected = new System.Drawing.Font(e.GridFont, FontStyle.Bold);
                    selectedbase = e.GridFont;
                }
                return selected;
            }
            else
                return e.GridFont;
        }

        /// <summary>
        /// For each removed tooltip, drops from that row's list every stored registration whose
        /// rectangle overlaps the removed one.
        /// </summary>
        private void tooltiphandler_ToolTipsRemoved(object sender, ToolTipsHandlerEventArgs e)
        {
            using (ZyLock.Lock(tooltipeventmap, "ZUserColumnPainter.tooltiphandler_ToolTipsRemoved (tooltipeventmap)"))
            {
                for (int index = 0; index < e.Items.Count; index++)
                {
                    int key = ToIdentifier(e.Items[index].Rect);
                    if (tooltipeventmap.ContainsKey(key))
                    {
                        for (int eventindex = 0; eventindex < tooltipeventmap[key].Count; eventindex++)
                        {
                            var rect = tooltipeventmap[key][eventindex].Item.Rect;
                            if (rect.IntersectsWith(e.Items[index].Rect))
                            {
                                // The post-decrement keeps the loop index on the element that slid
                                // into the freed slot, so no entry is skipped.
                                tooltipeventmap[key].RemoveAt(eventindex--);
                            }
                        }
                    }
                }
            }

        }

        private void tooltiphandler_ToolTipRegistered(object sender, ToolTipHandlerEventArgs e)
        {
            // The key is computed before the early return, although only the merge path uses it.
            int key = ToIdentifier(e.Item.Rect);
            // A painter showing its own detail tooltips does not merge other registrations.
            if (tooltipDetails != null && tooltipDetails.Count > 0)
            {
                return;
            }
            using (ZyLock.Lock(tooltipeventmap, "ZUserColumnPainter.tooltiphandler_ToolTipRegistered (tooltipeventmap)"))
            {
                if (!tooltipeventmap.ContainsKey(key))
                {
                    tooltipeventmap.Add(key, new List<ToolTipHandlerEventArgs>());
                }
                // The early return comes before pruning, so the stored list for the row stays
                // untouched.
                if (painteventmap.ContainsKey(key))
                {
                    if (painteventmap[key].ClipRectangle.Equals(e.Item.Rect))
                    {
                        // Same tooltip already set
                        return;
                    }
                }

                // Remove other tooltips conflicting with this one, as their location is different from the one now set
                for (int index = 0; index < tooltipeventmap[key].Count; index++)
                {
                    var rect = tooltipeventmap[key][index].Item.Rect;
                    if (rect.IntersectsWith(e.Item.Rect))
                    {
                        tooltipeventmap[key].RemoveAt(index--);
                    }
                }

                // Registrations with an empty caption, or on an expanded row, are not stored. They
                // have still pruned any overlapping entries above.
                if (!e.Item.Caption.Equals("") && painteventmap.ContainsKey(key) && !painteventmap[key].IsExpanded)
                {
                    tooltipeventmap[key].Add(e);
                    // Sorting by X keeps the merged text in left-to-right column order, whatever
                    // order the registrations arrived in.
                    tooltipeventmap[key].Sort(comparer);
                }

                IGridPaintEventArgs thepainteventargs;
                if (painteventmap.ContainsKey(key))
                {
                    thepainteventargs = painteventmap[key];
                    if (!thepainteventargs.IsExpanded)
                    {
                        // Joins the lines of all stored registrations, adding each distinct line
                        // once with a newline between them. For example, items with lines [A, B]
                        // and [B, C] produce "A\nB\nC".
                        StringBuilder sb = new StringBuilder();
                        List<string> lines = new List<string>();
                        for (int index = 0; index < tooltipeventmap[key].Count; index++)
                        {
                            ToolTipHandler.ToolTipItem item = tooltipeventmap[key][index].Item;
                            foreach (string line in item.Lines)
                            {
                                if (!lines.Contains(line))
                                {
                                    if (sb.Length > 0)
                                    {
                                        sb.AppendLine();
                                    }
                                    sb.Append(line);
                                    lines.Add(line);
                                }
                            }
                        }
                        thepainteventargs.RegisterToolTip(sb.ToString());
                    }
                    else
                    {
                        // An expanded row gets an empty tooltip text registered on its paint
                        // arguments.
                        thepainteventargs.RegisterToolTip("");
                    }
                }
            }
        }

        private int ToolTipHandlerEventArgsComparer(ToolTipHandlerEventArgs e1, ToolTipHandlerEventArgs e2)
        {
            // Compares only the X coordinate. Items at X=120 and X=40 sort with the one at 40
            // first, and equal X values compare as equal.
            return e1.Item.Rect.X.CompareTo(e2.Item.Rect.X);
        }

        private int ToIdentifier(Rectangle rect)
        {
            // A rectangle at (120, 40) and one at (0, 40) both yield key 40, which is what groups
            // a row's cells together.
            return rect.Y;
        }

        private string BuildDetailsString(Brivevan.Cs.Mod.User.User data)
        {
            // A null list gives an empty string. An empty list reaches the loop and also yields an
            // empty string.
            if (tooltipDetails == null)
                return "";
            else
            {

                StringBuilder builder = new StringBuilder();


                // Lines appear in the order of the configured list, each labelled with the
                // setting's ToString. A field whose value is empty adds no line, and detail types
                // without a case add nothing.
                foreach (SettingsObject item in tooltipDetails)
                {
                    switch (item.Type)
                    {
                        case DetailTypes.name:
                            if(data.Name.Length != 0)
                            builder.AppendLine(item.ToString() + ": " + data.Name);
                        break;
                        case DetailTypes.surname:
                            if(data.Surname.Length != 0)
                            builder.AppendLine(item.ToString() + ": " + data.Surname);
                        break;
                        case DetailTypes.streetaddress:
                            if(data.StreetAddress.Length != 0)
                            builder.AppendLine(item.ToString() + ": " + data.StreetAddress);
                        break;
                        case DetailTypes.postalcode:
                            if(data.PostalCode.Length != 0)
                            builder.AppendLine(item.ToString() + ": " + data.PostalCode);
                        break;
                        case DetailTypes.city: 
                            if(data.City.Length != 0)
                            builder.AppendLine(item.ToString()  + ": " +  data.City);
                        break;
                        case DetailTypes.stateProvince: 
                            if(data.StateProvince.Length != 0)
                            builder.AppendLine(item.ToString() + ": " + data.StateProvince);
                        break;
                        case DetailTypes.country:
                            if(data.Country.Length != 0) 
                            builder.AppendLine(item.ToString() + ": " + data.Country);
                        break;
                        case DetailTypes.initials:
                            if(data.Initials.Length != 0)
                            builder.AppendLine(item.ToString() + ": " + data.Initials);
                        break;
                        case DetailTypes.alias:
                            if(data.Alias.Length != 0)
                            builder.AppendLine(item.ToString() + ": " + data.Alias);
                        break;
                        case DetailTypes.title:
                            if(data.Title.Length != 0)
                            builder.AppendLine(item.ToString() + ": " + data.Title);
                        break;
                        case DetailTypes.department:
                            if(data.Department.Length != 0)
                            builder.AppendLine(item.ToString() + ": " + data.Department);
                        break;
                        case DetailTypes.office:
                            if(data.Office.Length != 0)
                            builder.AppendLine(item.ToString() + ": " + data.Office);
                        break;
                        case DetailTypes.company:
                            if(data.Company.Length != 0)
                            builder.AppendLine(item.ToString() + ": " + data.Company);
                        break;
                        case DetailTypes.smtpAddress: 
                            if(data.SmtpAddress.Length != 0)
                            builder.AppendLine(item.ToString() + ": " + data.SmtpAddress);
                        break;
                        case DetailTypes.officePhonenumber:
                            if(data.OfficePhonenumber.Length != 0)
                            builder.AppendLine(item.ToString() + ": " + numberformatter.FormatString(data.OfficePhonenumber));
                        break;
                        case DetailTypes.mobilPhonenumber:
                            if(data.MobilePhonenumber.Length != 0)
                            builder.AppendLine(item.ToString() + ": " + numberformatter.FormatString(data.MobilePhonenumber));
                        break;
                        case DetailTypes.homePhonenumber:
                            if(data.HomePhonenumber.Length != 0)
                            builder.AppendLine(item.ToString() + ": " + numberformatter.FormatString(data.HomePhonenumber));
                        break;
                        case DetailTypes.pagerPhonenumber:
                            if(data.PagerPhonenumber.Length != 0)
                            builder.AppendLine(item.ToString() + ": " + numberformatter.FormatString(data.PagerPhonenumber));
                        break;
                        case DetailTypes.faxPhonenumber:
                            if(data.FaxPhonenumber.Length != 0)
                            builder.AppendLine(item.ToString() + ": " + numberformatter.FormatString(data.FaxPhonenumber));
                        break;
                        case DetailTypes.shortphonenumber:
                            if(data.ShortPhonenumber.Length != 0)
                            builder.AppendLine(item.ToString() + ": " + numberformatter.FormatString(data.ShortPhonenumber));
                        break;
                        case DetailTypes.lyncnumber: 
                            if(data.LyncNumber.Length != 0)
                            builder.AppendLine(item.ToString()  + ": " + numberformatter.FormatString(data.LyncNumber));
                        break;
                        case DetailTypes.dn:
                             if(data.Dn.Length != 0)
                            builder.AppendLine(item.ToString()  + ": " + data.Dn);
                        break;
                        case DetailTypes.ntAccount: 
                            if(data.NtAccount.Length != 0)
                            builder.AppendLine(item.ToString() + ": " + data.NtAccount);
                        break;
                        case DetailTypes.ntDomain: 
                            if(data.NtDomain.Length != 0)
                            builder.AppendLine(item.ToString() + ": " + data.NtDomain);
                        break;
                        case DetailTypes.keywords:
                            if(data.UserAlt.Keywords.Length != 0)
                            builder.AppendLine(item.ToString() + ": " + data.UserAlt.Keywords);
                        break;
                        case DetailTypes.keywordsAD:
                            // This field is tested with IsNullOrEmpty, so a null description is
                            // skipped rather than dereferenced.
                            if(!string.IsNullOrEmpty(data.UserAlt.UsrDescription))
                            builder.AppendLine(item.ToString() +": " + data.UserAlt.UsrDescription);
                        break;
                        case DetailTypes.note:
                            if(data.UserAlt.Text.Length != 0)
                            builder.AppendLine(item.ToString() + ": " + data.UserAlt.Text);
                        break;
                    }
                }

                // AppendLine ends every line with a newline, including the last one.
                return builder.ToString();
            }
        }
    }
}
