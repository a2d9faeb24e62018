/*
 * Generic event data holding one or two values fixed at construction. The two-value form derives
 * from the one-value form, so it can be passed wherever TagEventArgs<A0> is expected, such as the
 * TagEventArgs<Layoutset> events of LayoutHandler.
 */
using System;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    public class TagEventArgs<A0> : EventArgs
    {
        private A0 a0;
        public A0 Taga0
        {
            get { return a0; }
        }

        public TagEventArgs(A0 a0)
        {
            this.a0 = a0;
        }
    }

    public class TagEventArgs<A0, A1> : TagEventArgs<A0>
    {
        private A1 a1;
        public A1 Taga1
        {
            get { return a1; }
        }

        public TagEventArgs(A0 a0, A1 a1) :
            base(a0)
        {
            this.a1 = a1;
        }
    }

}
