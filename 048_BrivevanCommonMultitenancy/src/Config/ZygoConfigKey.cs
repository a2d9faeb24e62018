/*
 * Pairs a Zygo config id with a database config name as an immutable composite key, with equality
 * and hashing over both strings compared case-sensitively.
 */
using System;

namespace Brivevan.Common.Multitenancy.Config
{
	public class ZygoConfigKey
	{
		public readonly string ZygoConfigId;
		public readonly string DatabaseConfigName;

		public ZygoConfigKey( string zygoConfigId, string databaseConfigName )
		{
			// Both parts must be non-null because GetHashCode calls each one's hash without a
			// check.
			if ( zygoConfigId == null )
			{
				throw new ArgumentNullException( "zygoConfigId" );
			}
			if ( databaseConfigName == null )
			{
				throw new ArgumentNullException( "databaseConfigName" );
			}
			ZygoConfigId = zygoConfigId;
			DatabaseConfigName = databaseConfigName;
		}

		protected bool Equals( ZygoConfigKey other )
		{
			return string.Equals( ZygoConfigId, other.ZygoConfigId ) && string.Equals( DatabaseConfigName, other.DatabaseConfigName );
		}

		public override bool Equals( object obj )
		{
			if ( ReferenceEquals( null, obj ) )
			{
				return false;
			}
			if ( ReferenceEquals( this, obj ) )
			{
				return true;
			}
			if ( obj.GetType() != GetType() )
			{
				return false;
			}
			return Equals( ( ZygoConfigKey )obj );
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// Scaling the first hash by 397 before the XOR keeps swapped pairs from hashing
				// alike by construction.
				return ( ZygoConfigId.GetHashCode() * 397 ) ^ DatabaseConfigName.GetHashCode();
			}
		}
	}
}
