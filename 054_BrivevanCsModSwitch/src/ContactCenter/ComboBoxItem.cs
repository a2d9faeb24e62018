/*
 * Pairs a tag value with display text. Equality and hash code use only the tag, while ToString
 * returns the text, so list controls show the description but match items by tag.
 */
using System;

namespace Brivevan.Cs.Mod.Switch.ContactCenter
{
    public class ComboBoxItem<TTag>
    {
        public readonly TTag Tag;
        public readonly string Desc;

        public ComboBoxItem(TTag tag, string desc)
        {
            Tag = tag;
            Desc = desc;
        }

        /// <summary>
        /// Two items with the same tag but different descriptions count as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is ComboBoxItem<TTag>)
                return this.Tag.Equals((obj as ComboBoxItem<TTag>).Tag);
            else return false;
        }

        public override int GetHashCode()
        {
            return this.Tag.GetHashCode();
        }

        public override string ToString()
        {
            return Desc;
        }
    }
}
