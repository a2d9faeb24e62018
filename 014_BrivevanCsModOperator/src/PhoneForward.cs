/*
 * Holds one phone forwarding rule whose values are all fixed by the constructor. ToString joins
 * every value except the level with commas. Equality and hashing use only the phone number and
 * destination, so two rules that differ only in type, filter, caller or level count as the same.
 */
using System.Text;

namespace Brivevan.Cs.Mod.Operator
{
	public class PhoneForward
	{
		public readonly string PhoneNumber;
		public readonly InnerTypes.ForwardLevel ForwardLevel;
		public readonly string Destination;
		public readonly string SpecificCaller;
		private InnerTypes.ForwardType forwardType;
		public InnerTypes.ForwardType ForwardType { get { return forwardType; } }
		private InnerTypes.ForwardFilter forwardFilter;
		public InnerTypes.ForwardFilter ForwardFilter { get { return forwardFilter; } }
		private bool ringsplash;
		public bool Ringsplash { get { return ringsplash; } }
		
		public PhoneForward( string phoneNumber, InnerTypes.ForwardType forwardType, InnerTypes.ForwardFilter forwardFilter, string destination, 
			string specificCaller, InnerTypes.ForwardLevel level, bool ringsplash)
		{
			PhoneNumber = phoneNumber;
			this.forwardType = forwardType;
			this.forwardFilter = forwardFilter;
			Destination = destination;
			SpecificCaller = specificCaller;
			ForwardLevel = level;
			this.ringsplash = ringsplash;
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			// A null number or destination appends nothing, which leaves an empty field between
			// the commas.
			sb.Append( PhoneNumber );
			sb.Append( "," );
			sb.Append( forwardType.ToString() );
			sb.Append( "," );
			sb.Append( forwardFilter.ToString() );
			sb.Append( "," );
			sb.Append( Destination );
			sb.Append( "," );
			sb.Append( SpecificCaller );
			sb.Append( "," );
			sb.Append( ringsplash.ToString() );

			return sb.ToString();
		}

		public override bool Equals(object obj)
		{
			PhoneForward other = obj as PhoneForward;
			if ( other == null ) return false;
			return PhoneNumber == other.PhoneNumber && Destination == other.Destination;
		}

		public override int GetHashCode()
		{
			// Hashing the concatenation keeps equal objects on equal hashes. Different pairs can
			// still collide, such as "123"+"45" and "12"+"345", which hashing allows.
			return (PhoneNumber + Destination).GetHashCode();
		}
	}
}
