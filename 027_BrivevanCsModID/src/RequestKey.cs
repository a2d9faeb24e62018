/*
 * Identifies a lookup by number and optional tag. The source is kept for display but ignored by
 * equality and hashing, so the same number from two sources matches the same dictionary entry.
 */
using System;

namespace Brivevan.Cs.Mod.ID
{
	/// <summary>
	/// Key with more than just a number. Used as key in a dictionary.
	/// </summary>
	public class RequestKey : IEquatable<RequestKey>
	{
		private string source;
		private string number;
		private string zapZyTag;
		
		public string Source {
			get { return source; }
		}
		public string Number {
			get { return number; }
		}
		public string ZapZyTag {
			get { return zapZyTag; }
		}
		
		private string hashString = "";
		/// <summary>
		/// Appends number then tag. For example, number "555" with no tag gives "555", and a null
		/// number with no tag gives "", so all such keys are equal.
		/// </summary>
		private void MakeHashString()
		{
			if (!string.IsNullOrEmpty(number))
			{
				hashString += number;
			}
			
			if (!string.IsNullOrEmpty(zapZyTag))
			{
				hashString += zapZyTag;
			}
		}
		
		public RequestKey(string source, string number, string zapZyTag = "")
		{
			
			this.source = source;
			this.number = number;
			
			// A null tag is normalised so the key always holds a non-null tag.
			this.zapZyTag = "";
			if (zapZyTag != null) {
				this.zapZyTag = zapZyTag;
			}
			
			
			MakeHashString();
		}
		
		
		public override int GetHashCode()
		{
			return hashString.GetHashCode();
		}
		
		public override bool Equals(object obj)
		{
			if (obj is RequestKey) {
				return Equals(obj as RequestKey);
			}
			return false;
		}
		
		public bool Equals(RequestKey other)
		{
			return hashString.Equals(other.hashString);
		}
		public override string ToString()
		{
			return string.Format("RequestKey: source = {0}, number = {1}, zapZyTag = {2}", source, number, zapZyTag);
		}
	}
}
