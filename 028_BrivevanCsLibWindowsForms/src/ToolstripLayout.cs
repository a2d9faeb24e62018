using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    /// <summary>
    /// The order of a group of tool strips in the layout. The parameter lists the names of the
    /// strips that are shown, in their order; on Update the shown strips are taken out and put
    /// back in that order, Separation pixels apart, with the strip container scrolling. The
    /// defaults are the order of registration. Whether a strip is shown at all is left to its own
    /// layout item.
    /// </summary>
    public class ToolstripLayout : ILayoutItem
    {
        private readonly Action<CustomizableToolStrip> hide;
        private readonly Action<CustomizableToolStrip> show;
        private readonly Action<bool> setAutoScroll;
        private readonly List<KeyValuePair<string, CustomizableToolStrip>> strips = new List<KeyValuePair<string, CustomizableToolStrip>>();
        private string[] order = new string[0];

        public ToolstripLayout(string layoutIdentifier, Action<CustomizableToolStrip> hide, Action<CustomizableToolStrip> show, Action<bool> setAutoScroll)
        {
            LayoutIdentifier = layoutIdentifier;
            this.hide = hide;
            this.show = show;
            this.setAutoScroll = setAutoScroll;
        }

        public int Separation { get; set; }

        public string LayoutIdentifier { get; }

        public LayoutFamily LayoutFamily
        {
            get { return LayoutFamily.Final; }
        }

        public string LayoutParam
        {
            get
            {
                return string.Join(";", strips.Where(s => s.Value.Parent != null)
                    .OrderBy(s => s.Value.Parent.Controls.GetChildIndex(s.Value)).Select(s => s.Key));
            }
            set { order = (value ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries); }
        }

        public void RegisterToolstrip(CustomizableToolStrip toolstrip, string name)
        {
            strips.Add(new KeyValuePair<string, CustomizableToolStrip>(name, toolstrip));
        }

        public void SetDefaultValues()
        {
            order = strips.Select(s => s.Key).ToArray();
        }

        public void Update()
        {
            IEnumerable<CustomizableToolStrip> shown = order.Concat(strips.Select(s => s.Key)).Distinct()
                .SelectMany(name => strips.Where(s => s.Key == name && s.Value.Parent != null).Select(s => s.Value)).ToList();
            foreach (CustomizableToolStrip strip in shown)
            {
                hide(strip);
                strip.Margin = new Padding(Separation, 0, 0, 0);
                show(strip);
            }
            setAutoScroll(true);
        }

        public int CompareTo(ILayoutItem item)
        {
            return LayoutFamily.CompareTo(item.LayoutFamily);
        }
    }
}
