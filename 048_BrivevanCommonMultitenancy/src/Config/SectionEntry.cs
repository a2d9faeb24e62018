/*
 * Identifies a configuration entry by its config and section columns, with a flag saying whether
 * its value may be logged. Equality and hashing match the config name ignoring case, through its
 * cached lowercase form, and compare the section column with that column's own Equals, so
 * instances can serve as dictionary keys. A static helper builds an underscore-joined lowercase
 * key from a ConfigEntry. ToString formats both columns for display.
 */
using System;

namespace Brivevan.Common.Multitenancy.Config
{
	/// <summary>
	/// Defines the configuration and section for a database entry.
	/// </summary>
	/// <remarks>This object should be as lightweight as possible as it is used for dictionary entry key and
	/// config change logging comparison.</remarks>
	internal class SectionEntry
	{
		internal readonly ConfigColumn ConfigColumn;
		internal readonly ConfigColumn SectionColumn;
		public readonly bool LogValue;

		public string Config
		{
			get { return ConfigColumn.Name; }
		}

		public string Section
		{
			get { return SectionColumn.Name; }
		}

		private string _configLower;
		public string ConfigLower
		{
			get
			{
				// The lowercase name is computed on first read and cached, but an empty Config
				// name leaves the cache empty, so it is recomputed on every read.
				if ( string.IsNullOrEmpty( _configLower ) )
				{
					_configLower = Config.ToLower();
				}
				return _configLower;
			}
		}

		private string _sectionLower;
		public string SectionLower
		{
			get
			{
				// When Section is null or empty nothing is cached and this returns null, not an
				// empty string.
				if ( string.IsNullOrEmpty( _sectionLower ) && !string.IsNullOrEmpty( Section ) )
				{
					_sectionLower = Section.ToLower();
				}
				return _sectionLower;
			}
		}

		private string _keyLower;

		internal SectionEntry( ConfigColumn config, ConfigColumn section, bool logValue = true )
		{
			if ( config == null )
			{
				throw new ArgumentNullException( "config" );
			}
			if ( section == null )
			{
				throw new ArgumentNullException( "section" );
			}

			ConfigColumn = config;
			SectionColumn = section;
			LogValue = logValue;
		}

		public SectionEntry( string config, ConfigColumn section, bool logValue = true )
			:this( new ConfigColumn( config ), section, logValue )
		{
		}

		public SectionEntry( string config, string section, string key, bool logValue = true )
			: this( config, new ConfigColumn( section ), logValue )
		{
		}

		public static string CreateDictionaryKey( ConfigEntry configEntry )
		{
			// Parts are joined in config, section, key order, so entry values a, b and c give
			// a_b_c.
			return string.Format( "{0}_{1}_{2}" , configEntry.ConfigLower, configEntry.SectionLower, configEntry.KeyLower );
		}

		protected bool Equals( SectionEntry other )
		{
			// Config names match regardless of case, while sections go through the column's own
			// Equals.
			return string.Equals(this.ConfigLower, other.ConfigLower)
			       && Equals( SectionColumn, other.SectionColumn );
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
			// Requiring the exact runtime type keeps a derived instance from equalling a base one.
			if ( obj.GetType() != GetType() )
			{
				return false;
			}
			return Equals( ( SectionEntry )obj );
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// Mirrors Equals so entries whose config names differ only in case hash alike;
				// unchecked lets the multiply by 397 wrap instead of throwing.
				int hashCode = ConfigLower.GetHashCode();
				hashCode = ( hashCode * 397 ) ^ SectionColumn.GetHashCode();
				return hashCode;
			}
		}

		public override string ToString()
		{
			return CreateToString( ConfigColumn, SectionColumn );
		}

		internal static string CreateToString( ConfigColumn config, ConfigColumn section )
		{
			return string.Format( "Config: {0}, Section: {1}" , config, section);
		}
	}
}
