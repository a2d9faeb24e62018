using System;
using System.Text;
using System.Xml.Serialization;
using Brivevan.Cs.Mod.BroadWorks.Com;

namespace Brivevan.Cs.Mod.BroadWorks.Event
{
    /// <summary>
    /// Message Manager for cti Channel Sets, all subclasses are event specific and should be implemented as such.
    /// </summary>
    public abstract class BaseBwctiChannelMessageFac<TBwRequest, TBwEventType>
    {
        #region Fields
        /// <summary>
        /// Both fields come from the same config passed to the constructor.
        /// </summary>
        protected Encoding Encoding;
        protected BroadWorksConnectConfig ConnectConfig;
        #endregion

        protected BaseBwctiChannelMessageFac(BroadWorksConnectConfig connectConfig)
        {
            Encoding = connectConfig.Encoding;
            ConnectConfig = connectConfig;
        }

        /// <summary>
        /// Builds the request that opens a new channel in the given channel set; expiresInSec is
        /// the requested lifetime.
        /// </summary>
        public abstract TBwRequest AddChannelRequest(string channelSetId, int weight, int priority, int expiresInSec);

        /// <summary>
        /// Builds the request that extends an existing channel by expiresInSec seconds.
        /// </summary>
        public abstract TBwRequest UpdateChannelRequest(string channelId, int expiresInSec, string channelSetId, int weight, int priority);

        public abstract TBwRequest DeleteChannelRequest(string channelId);

        public abstract TBwRequest GetChannelSetRequest(string channelSetId, int weight, int priority);

        #region Response Management  (override of baseclas behavior required!..)

        /// <summary>
        /// Returns a keepalive response, for a specific request id for status check or null if for some reason no response should be send
        /// </summary>
        /// <returns></returns>
        public abstract string KeepAliveResponse(string requestId);

        /// <summary>
        /// Returns a event response, for a specific request id for a successfull event handling
        /// </summary>
        /// <returns></returns>
        public abstract string EventResponseSuccess(string requestId, TBwEventType eventType);

        /// <summary>
        /// Returns a success response, for a specific request id for an specific error code and debug message
        /// </summary>
        /// <returns></returns>
        public abstract string EventResponseFailure(string requestId);
        #endregion

        #region XML Structures
        /// <summary>
        /// XML payload holding one channelId inside a "params" root element with no namespace. The
        /// parameterless constructor is there for XmlSerializer.
        /// </summary>
        [Serializable]
        [XmlRoot(ElementName = "params", Namespace = "")]
        public class ChannelIdParams
        {
            private string _channelIdField;

            public string channelId
            {
                get { return _channelIdField; }
                set { _channelIdField = value; }
            }

            public ChannelIdParams()
            {
            }

            public ChannelIdParams(string channelId)
            {
                _channelIdField = channelId;
            }
        }
        #endregion
    }
}
