namespace Brivevan.Common.Domain.Model.Infrastructure.UnifiedCommunicationProvider.Datatypes
{
    /// <summary>
    /// State of one side of an audio call; Unknown stands for a side that is not known.
    /// </summary>
    public enum AudioEndpointState
    {
        Unknown
    }

    /// <summary>
    /// State of an audio device; Unknown until the provider sets it.
    /// </summary>
    public enum AudioDeviceState
    {
        Unknown
    }
}
