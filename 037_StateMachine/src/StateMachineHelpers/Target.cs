using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;

namespace StateMachine.StateMachineHelpers
{
    /// <summary>
    /// What a target setter picked: an agent, a user, a queue, a channel or a typed extension. An
    /// empty target (type None) clears the selection.
    /// </summary>
    public class Target
    {
        public TargetType Type { get; }
        public AgentData Agent { get; }
        public UserData User { get; }
        public QueueData Queue { get; }
        public ChannelData Channel { get; }
        public string Extension { get; } = "";
        public string Name { get; } = "";

        public Target()
        {
            Type = TargetType.None;
        }

        public Target(AgentData agent)
        {
            Type = TargetType.Agent;
            Agent = agent;
        }

        public Target(UserData user)
        {
            Type = TargetType.User;
            User = user;
        }

        public Target(QueueData queue)
        {
            Type = TargetType.Queue;
            Queue = queue;
        }

        public Target(ChannelData channel)
        {
            Type = TargetType.Channel;
            Channel = channel;
        }

        public Target(string extension) : this(extension, "")
        {
        }

        /// <summary>
        /// A typed number, with the name shown for it; an empty number gives an empty target.
        /// </summary>
        public Target(string extension, string name)
        {
            Type = string.IsNullOrEmpty(extension) ? TargetType.None : TargetType.Extension;
            Extension = extension ?? "";
            Name = name ?? "";
        }

        /// <summary>
        /// The text a dial field shows for the target.
        /// </summary>
        public override string ToString()
        {
            switch (Type)
            {
                case TargetType.Agent: return Agent?.Name ?? "";
                case TargetType.User: return User?.Number ?? "";
                case TargetType.Queue: return Queue?.Name ?? "";
                case TargetType.Channel: return Channel?.Name ?? "";
                case TargetType.Extension: return Extension;
                default: return "";
            }
        }
    }
}
