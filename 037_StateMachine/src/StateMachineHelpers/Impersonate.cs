using System;

namespace StateMachine.StateMachineHelpers
{
    /// <summary>
    /// This class is used to keep track of the impersonated state
    /// </summary>
    public class Impersonate
    {
        public TargetType Impersonating { get; set; }

        public String Name { get; set; }

        public String Number { get; set; }

        /// <summary>
        /// Stores the values as given, with no null or empty checks on name or number.
        /// </summary>
        public Impersonate(TargetType impersonating, String name, String number)
        {
            Impersonating = impersonating;
            Name = name;
            Number = number;
        }
    }
}
