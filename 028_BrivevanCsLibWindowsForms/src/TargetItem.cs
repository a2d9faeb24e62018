/*
 * Pairs one, two or three values, held through the Tag base classes, with a description string
 * that ToString returns, so controls that list items through ToString show the description rather
 * than the values.
 */
namespace Brivevan.Cs.Lib.Windows.Forms
{
    public class TargetItem<A0> : Tag<A0>
    {
        string desc;

        public TargetItem(A0 a0, string desc) : base(a0)
        {
            this.desc = desc;
        }

        /// <summary>
        /// Returns the stored description unchanged, which is null if the constructor was given
        /// null.
        /// </summary>
        public override string ToString()
        {
            return this.desc;
        }
    }

    public class TargetItem<A0, A1> : Tag<A0, A1>
    {
        string desc;
        public TargetItem(A0 a0, A1 a1, string desc) : base(a0, a1)
        {
            this.desc = desc;
        }

        public override string ToString()
        {
            return this.desc;
        }
    }

    public class TargetItem<A0, A1, A2> : Tag<A0, A1, A2>
    {
        string desc;

        public TargetItem(A0 a0, A1 a1, A2 a2, string desc) : base (a0, a1, a2)
        {
            this.desc = desc;
        }


        public override string ToString()
        {
            return this.desc;
        }
    }
}
