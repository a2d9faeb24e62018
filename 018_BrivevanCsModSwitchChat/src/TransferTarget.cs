/*
 * Wraps either an agent or a queue as one transfer destination and records which one in
 * TransferType. Each constructor sets exactly one of Agent and Queue, leaving the other null.
 * DisplayName, Equals and GetHashCode dispatch on that type to the wrapped object.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;

namespace Brivevan.Cs.Mod.SwitchChat
{
    public class TransferTarget
    {
        public enum TransferTargetType { Agent, Queue };

        // type
        public TransferTargetType TransferType { get; }

        // agent
        public AgentData Agent { get; }
        // queue
        public QueueData Queue { get; }


        public TransferTarget(AgentData agent)
        {
            this.Agent = agent;
            this.TransferType = TransferTargetType.Agent;
        }
        public TransferTarget(QueueData queue)
        {
            this.Queue = queue;
            this.TransferType = TransferTargetType.Queue;
        }

        public string DisplayName
        {
            get
            {
                switch (TransferType)
                {
                    case TransferTargetType.Agent:
                        return this.Agent.Name;
                    case TransferTargetType.Queue:
                        return this.Queue.Name;
                }
                // Reached only when TransferType holds a value outside the two enum members.
                return string.Empty;
            }
        }

        public override bool Equals(object obj)
        {
            if (obj is TransferTarget)
                return Equals(obj as TransferTarget);
            return false;
        }
        /// <summary>
        /// Picks the member to compare by the other target's type and reads this instance's own
        /// Agent or Queue. An agent target and a queue target never match, because the member read
        /// on this side is null. Matching agents or queues are compared with their own Equals.
        /// </summary>
        public bool Equals(TransferTarget other)
        {
            if (other.TransferType == TransferTargetType.Agent)
            {
                if(Agent != null)
                    return Agent.Equals(other.Agent);
            }
            else if(other.TransferType == TransferTargetType.Queue)
            {
                if(Queue != null)
                    return Queue.Equals(other.Queue);
            }
            return false;
        }


        /// <summary>
        /// Hashes the same wrapped agent or queue that Equals compares, so equal targets hash alike
        /// when the wrapped types keep Equals and GetHashCode consistent.
        /// </summary>
        public override int GetHashCode()
        {
            if (TransferType == TransferTargetType.Agent)
            {
                return this.Agent.GetHashCode();
            }
            else if (TransferType == TransferTargetType.Queue)
            {
                return this.Queue.GetHashCode();
            }
            return 0;
        }

    }
}
