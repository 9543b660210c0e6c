// Base of every action class: holds the one ControllerManager and the result slot that the
// event-style handlers of ProgrammerActions fill and read.
namespace Pridevex.ZWave.Programmer.Classes
{
    using Pridevex.ZWave.Programmer.Controllers;

    /// <summary>
    /// Base class of the action classes.
    /// </summary>
    public class BaseAction
    {
        /// <summary>
        /// Result of the last handler that runs as an event (a byte[] or a boxed bool).
        /// </summary>
        protected object result;

        /// <summary>
        /// Constructor of the class.
        /// </summary>
        /// <param name="controller">ControllerManager instance.</param>
        public BaseAction(ControllerManager controller)
        {
            ControllerManager = controller;
        }

        /// <summary>
        /// The application's ControllerManager.
        /// </summary>
        public ControllerManager ControllerManager { get; private set; }
    }
}
