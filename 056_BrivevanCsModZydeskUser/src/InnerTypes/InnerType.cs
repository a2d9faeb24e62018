namespace Brivevan.Cs.Mod.ZydeskUser.InnerTypes
{
    /// <summary>
    /// Base of the small value types of this namespace: one read-only Value. Two instances are
    /// equal when they are of the same type and hold equal values; ToString gives the value.
    /// </summary>
    public abstract class InnerType<T>
    {
        public readonly T Value;

        protected InnerType(T value)
        {
            this.Value = value;
        }

        public override bool Equals(object obj)
        {
            return obj != null && obj.GetType() == this.GetType() && Equals(this.Value, ((InnerType<T>)obj).Value);
        }

        public override int GetHashCode()
        {
            return this.Value == null ? 0 : this.Value.GetHashCode();
        }

        public override string ToString()
        {
            return this.Value == null ? string.Empty : this.Value.ToString();
        }
    }
}
