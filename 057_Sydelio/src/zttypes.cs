/*
 * Defines the status enum and the event argument types STClient raises. Each argument class keeps
 * the values passed to its constructor and exposes them read-only, so a handler sees the decoded
 * strings and raw codes exactly as the raising method produced them.
 */
using System;

namespace Sydelio
{
    #region "types - STClient"

    /// <summary>
    /// SetState sends the ordinal as an int: ST_ONLINE 0, ST_OFFLINE 1, ST_DND 2, ST_AWAY 3. Status
    /// values in StatusUpdateEventArgs and LoggedInEventArgs are plain ints and are not converted
    /// to this enum.
    /// </summary>
    public enum STStatus {
	     ST_ONLINE,
	     ST_OFFLINE,
	     ST_DND,
	     ST_AWAY
    };

    /// <summary>
    /// Msg holds the text built by the raising code, such as the joined method, description and
    /// message from a native exception, or an exception dump from the request thread.
    /// </summary>
    public class InternalErrorEventArgs : EventArgs
    {
        public InternalErrorEventArgs(String msg)
        {
            mMsg = msg;
        }

        private String mMsg;
        public String Msg
        {
            get
            {
                return mMsg;
            }
        }
    }
#endregion "types - STClient"

    #region "types - User"

    /// <summary>
    /// Status and IsExternal keep the int values the native callback passed; the four strings have
    /// already been re-decoded from UTF-8.
    /// </summary>
    public class StatusUpdateEventArgs : EventArgs
    {
        public StatusUpdateEventArgs(String id, String displayName, String groupName, 
                                     int status, String statusDescr, int isExternal)
        {
            mId          = id;
            mDisplayName = displayName;
            mGroupName   = groupName;
            mStatus      = status; 
            mStatusDescr = statusDescr;
            mIsExternal  = isExternal;

        }


        private String mId;
        private String mDisplayName;
        private String mGroupName;
        private int    mStatus;
         private String mStatusDescr;
        private int    mIsExternal;

        public String Id
        {
            get
            {
                return mId;
            }
        }
        public String DisplayName
        {
            get
            {
                return mDisplayName;
            }
        }
        public String GroupName
        {
            get
            {
                return mGroupName;
            }
        }
        public int Status
        {
            get
            {
                return mStatus;
            }
        }
        public String StatusDescr
        {
            get
            {
                return mStatusDescr;
            }
        }
        public int IsExternal
        {
            get
            {
                return mIsExternal;
            }
        }
    }

    /// <summary>
    /// Raised after STClient has already set IsLoggedIn to true.
    /// </summary>
    public class LoggedInEventArgs : EventArgs
    {
        public LoggedInEventArgs(String id, String displayName, int status, String statusDescr)
        {
            mId          = id;
            mDisplayName = displayName;
            mStatus      = status; 
            mStatusDescr = statusDescr;
        }


        private String mId;
        private String mDisplayName;
        private int    mStatus;
         private String mStatusDescr;

        public String Id
        {
            get
            {
                return mId;
            }
        }
        public String DisplayName
        {
            get
            {
                return mDisplayName;
            }
        }
        public int Status
        {
            get
            {
                return mStatus;
            }
        }
        public String StatusDescr
        {
            get
            {
                return mStatusDescr;
            }
        }
    }



    /// <summary>
    /// ErrorCode is the raw value, and Error is the same value cast to STError, which may match
    /// none of its named members. The code comes either from the native callback or from a non-zero
    /// return of login or loginAnon.
    /// </summary>
    public class LogInFailedEventArgs : EventArgs
    {
        public LogInFailedEventArgs(int errorCode, STError error)
        {
            mErrorCode = errorCode;
            mError     = error;
        }

        private int mErrorCode;
        private STError mError;
        public int ErrorCode
        {
            get
            {
                return mErrorCode;
            }
        }
        public STError Error
        {
            get
            {
                return mError;
            }
        }

    }

    #endregion "types - User"

    #region "types - Subscriptions"
     

    /// <summary>
    /// Subscriptions is null when the native call failed and an empty array when there are none, so
    /// handlers must tell the two apart.
    /// </summary>
    public class SubscriptionsEventArgs : EventArgs
    {
        public SubscriptionsEventArgs(String[] subscriptions)
        {
            mSubscriptions = subscriptions;
        }

        private String[] mSubscriptions;
        public String[] Subscriptions
        {
            get
            {
                return mSubscriptions;
            }
        }
    }


    /// <summary>
    /// Used by both the subscription-added and subscription-removed events: the name as requested
    /// plus the resolved name and ID.
    /// </summary>
    public class SubscriptionEventArgs : EventArgs
    {
        public SubscriptionEventArgs(String name, String resolvedName, String resolvedID)
        {
            mName         = name;
            mResolvedName = resolvedName;
            mResolvedID   = resolvedID;
        }

        private String mName;
        public  String Name
        {
            get
            {
                return mName;
            }
        }

        private String mResolvedName;
        public String ResolvedName
        {
            get
            {
                return mResolvedName;
            }
        }

        private String mResolvedID;
        public String ResolvedID
        {
            get
            {
                return mResolvedID;
            }
        }
    }


    /// <summary>
    /// Carried by OnResolveFailed: the name that failed, its raw code and that code cast to
    /// STError.
    /// </summary>
    public class SubscribeFailedEventArgs : EventArgs
    {
        public SubscribeFailedEventArgs(String name, int errorCode, STError error)
        {
            mName      = name;
            mErrorCode = errorCode;
            mError     = error;
        }

        private String mName;
        private int mErrorCode;
        private STError mError;
  
        public String Name   { get { return mName; } }
        public int ErrorCode { get { return mErrorCode; } }
        public STError Error { get { return mError; } }
    }

    #endregion "types - Subscriptions"


}
