/*
 * Defines the event-argument types that carry login, status, subscription and error data, plus a
 * static Helper for re-encoding text and for moving string arrays to and from unmanaged memory.
 * ThreadRequest is a plain bag of request parameters. The event arguments can only be built inside
 * the assembly, and their constructors turn raw integers into enums and booleans.
 * Helper.StringArrayToIntPtr builds a block of string pointers. IntPtrToStringArray reads such a
 * block back and then frees each string and the block itself.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Sydelio
{
	/// <summary>
	/// Carries one error message, fixed at construction and read-only afterwards.
	/// </summary>
	public class InternalErrorEventArgs : EventArgs
	{
		private string mStrErrorMsg;

		internal InternalErrorEventArgs(string errMsg)
		{
			mStrErrorMsg = errMsg;
		}

		public string ErrorMsg
		{
			get
			{
				return mStrErrorMsg;
			}
		}
	}

	/// <summary>
	/// Carries one contact's status change, converting the raw integer fields once in the
	/// constructor.
	/// </summary>
	public class StatusUpdateEventArgs : EventArgs
	{
		private string mStrID;
		private string mStrDisplayName;
		private string mStrGroupName;
		private STStatus mStatus;
		private string mStrStatusDescr;
		private bool mBolIsExternal;

		internal StatusUpdateEventArgs(string id, string displayName, string groupName, int status, string statusDescr, int isExternal)
		{
			mStrID = id;
			mStrDisplayName = displayName;
			mStrGroupName = groupName;
			try
			{
				mStatus = (STStatus) status;
			}
			catch
			{
				mStatus = STStatus.Other;
			}
			mStrStatusDescr = statusDescr;
			// Uses the C convention for the flag: zero is false, and any other value, such as 1 or
			// 2, is true.
			mBolIsExternal = (isExternal != 0);
		}

		public string ID
		{
			get
			{
				return mStrID;
			}
		}

		public string DisplayName
		{
			get
			{
				return mStrDisplayName;
			}
		}

		public STStatus Status
		{
			get
			{
				return mStatus;
			}
		}

		public string GroupName
		{
			get
			{
				return mStrGroupName;
			}
		}

		public string StatusDescription
		{
			get
			{
				return mStrStatusDescr;
			}
		}

		public bool IsExternal
		{
			get
			{
				return mBolIsExternal;
			}
		}
	}

	public class LoggedInEventArgs : EventArgs
	{
		private string mStrID;
		private string mStrDisplayName;
		private STStatus mStatus;
		private string mStrStatusDescr;

		internal LoggedInEventArgs(string id, string displayName, int status, string statusDescr)
		{
			mStrID = id;
			mStrDisplayName = displayName;
			try
			{
				mStatus = (STStatus) status;
			}
			catch
			{
				mStatus = STStatus.Other;
			}
			mStrStatusDescr = statusDescr;
		}

		public string ID
		{
			get
			{
				return mStrID;
			}
		}

		public string DisplayName
		{
			get
			{
				return mStrDisplayName;
			}
		}

		public STStatus Status
		{
			get
			{
				return mStatus;
			}
		}

		public string StatusDescription
		{
			get
			{
				return mStrStatusDescr;
			}
		}
	}

	public class SubscriptionEventArgs : EventArgs
	{
		private string mStrName;
		private string mStrResolvedName;
		private string mStrResolvedID;

		internal SubscriptionEventArgs(string name, string resolvedName, string resolvedID)
		{
			mStrName = name;
			mStrResolvedName = resolvedName;
			mStrResolvedID = resolvedID;
		}

		public string Name
		{
			get
			{
				return mStrName;
			}
		}

		public string ResolvedName
		{
			get
			{
				return mStrResolvedName;
			}
		}

		public string ResolvedID
		{
			get
			{
				return mStrResolvedID;
			}
		}
	}

	/// <summary>
	/// Keeps the raw numeric error code next to its STError value, so both remain available to
	/// handlers.
	/// </summary>
	public class SubscribeFailedEventArgs : EventArgs
	{
		private string mStrName;
		private int mIntErrorCode;
		private STError mEnumStError;

		internal SubscribeFailedEventArgs(string name, int errorCode, STError stError)
		{
			mStrName = name;
			mIntErrorCode = errorCode;
			mEnumStError = stError;
		}

		public string Name
		{
			get
			{
				return mStrName;
			}
		}

		public int ErrorCode
		{
			get
			{
				return mIntErrorCode;
			}
		}

		public STError STError
		{
			get
			{
				return mEnumStError;
			}
		}
	}

	public class LogInFailedEventArgs : EventArgs
	{
		private int mIntErrorCode;
		private STError mEnumStError;

		internal LogInFailedEventArgs(int errorCode, STError stError)
		{
			mIntErrorCode = errorCode;
			mEnumStError = stError;
		}

		public int ErrorCode
		{
			get
			{
				return mIntErrorCode;
			}
		}

		public STError STError
		{
			get
			{
				return mEnumStError;
			}
		}
	}

	public class SubscriptionsEventArgs : EventArgs
	{
		/// <summary>
		/// Stores the caller's array reference as given, so later changes to that array show
		/// through Subscriptions.
		/// </summary>
		private string[] mArrSubscriptions;

		internal SubscriptionsEventArgs(string[] arrSubscriptions)
		{
			mArrSubscriptions = arrSubscriptions;
		}

		public string[] Subscriptions
		{
			get
			{
				return mArrSubscriptions;
			}
		}
	}

	static class Helper
	{
		public static string Utf8StringTo1252(string utf8String)
		{
			try
			{
				// Builds code page 1252 with "?" as the fallback both ways, so characters that
				// code page lacks become "?" instead of throwing.
				Encoding iso = Encoding.GetEncoding(1252, new EncoderReplacementFallback("?"), new DecoderReplacementFallback("?"));
				// Encodes to code page 1252 bytes and then reads those bytes as UTF-8. For ASCII
				// text such as "abc" the bytes are identical, so the result is unchanged.
				return Encoding.UTF8.GetString(iso.GetBytes(utf8String));
			}
			catch
			{
				return "";
			}
		}

		public static string Utf8StringBuilderTo1252(StringBuilder sb, int len)
		{
			try
			{
				// Takes only the first len characters. A len that is negative or longer than the
				// builder throws, and the catch turns that into an empty string.
				return Utf8StringTo1252(sb.ToString(0, len));
			}
			catch
			{
				return "";
			}
		}

		/// <summary>
		/// GenChar picks the string layout: char gives UTF-16 strings, Byte gives ANSI strings, and
		/// IntPtr gives BSTRs. Any other type leaves every slot as a zero pointer.
		/// </summary>
		public static IntPtr StringArrayToIntPtr<GenChar>(string[] InputStrArray)
			where GenChar : struct
		{
			IntPtr strArrPtr;
			int iArrayLength = InputStrArray.Length;

			IntPtr[] stringPointers = new IntPtr[iArrayLength];
			// The block holds one pointer per string. For example, three strings on a 64-bit
			// process need 3 * 8 = 24 bytes.
			int iTotalSize = IntPtr.Size * iArrayLength; 
			strArrPtr = Marshal.AllocCoTaskMem(iTotalSize);

			for(int i = 0; i < iArrayLength; i++)
			{
				if (typeof(GenChar) == typeof(char))
				{
					stringPointers[i] = Marshal.StringToCoTaskMemUni(InputStrArray[i]);
				}
				else if (typeof(GenChar) == typeof(Byte))
				{
					stringPointers[i] = Marshal.StringToCoTaskMemAnsi(InputStrArray[i]);
				}
				else if (typeof(GenChar) == typeof(IntPtr))
				{
					stringPointers[i] = Marshal.StringToBSTR(InputStrArray[i]);
				}
			}

			// Writes the pointer table into the unmanaged block in one copy once every string
			// exists. The block and the strings now belong to the caller.
			Marshal.Copy(stringPointers, 0, strArrPtr, iArrayLength); 
			return strArrPtr;
		}

		/// <summary>
		/// size must equal the number of pointers at rRoot. The block and every string it points to
		/// are released here, so rRoot must not be used after this call.
		/// </summary>
		public static string[] IntPtrToStringArray<GenChar>(IntPtr rRoot, int size)
			where GenChar : struct
		{
			// record retrieval 
			IntPtr[] stringPointers = new IntPtr[size];
			// Copies the pointer table into managed memory first, so each string can be read and
			// then freed in turn.
			Marshal.Copy(rRoot, stringPointers, 0, size); 
			string[] result = new string[size];
			for (int i = 0; i < size; i++) 
			{
				if (typeof(GenChar) == typeof(char))
				{
					result[i] = Marshal.PtrToStringUni(stringPointers[i]);
				}
				else if (typeof(GenChar) == typeof(Byte))
				{
					result[i] = Marshal.PtrToStringAnsi(stringPointers[i]);
				}
				else if (typeof(GenChar) == typeof(IntPtr))
				{
					result[i] = Marshal.PtrToStringBSTR(stringPointers[i]);
				}
				// freeing allocated memory
				Marshal.FreeCoTaskMem(stringPointers[i]); // records freed...
			}
			// record holder freeing
			Marshal.FreeCoTaskMem(rRoot);
			return result; 
		}
	}

	/// <summary>
	/// Bundles everything one request might need. Each string starts out empty and the state starts
	/// as Other, so a request type reads only the fields it uses and never sees null.
	/// </summary>
	class ThreadRequest
	{
		public Request mRequest = Request.Other;
		public string DllFolder = "";
		public string JvmPath = "";
		public string Host = "";
		public string Username = "";
		public string Password = "";
		public string SubscrName = "";
		public STStatus State = STStatus.Other;
		public string StatusMsg = "";

		public ThreadRequest(Request r)
		{
			mRequest = r;
		}
	}

}
