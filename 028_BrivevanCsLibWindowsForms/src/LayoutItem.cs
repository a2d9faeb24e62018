/*
 * Immutable value-type layout item holding an identifier and a parameter. Its parameter setter
 * ignores writes, Update and SetDefaultValues do nothing, CompareTo treats all items as equal and
 * its family is always First, so copying and updating in LoadState leave it unchanged.
 */
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    public struct LayoutItem : ILayoutItem
    {
        private string layoutIdentifier;
        public string LayoutIdentifier
        {
            get
            {
                return this.layoutIdentifier;
            }
        }

        private string layoutParam;
        public string LayoutParam
        {
            get
            {
                return this.layoutParam;
            }
            set
            {
                //do nothing
            }
        }

        public LayoutFamily LayoutFamily
        {
            get { return LayoutFamily.First; }
        }

        public LayoutItem(string layoutIdentifier, string layoutParam)
        {
            this.layoutIdentifier = layoutIdentifier;
            this.layoutParam = layoutParam;            
        }

        public void Update()
        {
        }

        public int CompareTo(ILayoutItem item)
        {
            return 0;
        }

        public void SetDefaultValues()
        {
        }
    }
}
