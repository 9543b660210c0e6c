// The set of action objects of the application; each one is created once and shares the
// ControllerManager.
namespace Pridevex.ZWave.Programmer.Classes
{
    using Pridevex.ZWave.Programmer.Actions;
    using Pridevex.ZWave.Programmer.Controllers;

    /// <summary>
    /// Holds one instance of every action class.
    /// </summary>
    public class ActionCollection
    {
        /// <summary>
        /// Constructor of the class.
        /// </summary>
        /// <param name="controller">ControllerManager instance.</param>
        public ActionCollection(ControllerManager controller)
        {
            MainFormActions = new MainFormActions(controller);
            ZW010xFormActions = new ZW010xFormActions(controller);
            ZW020xFormActions = new ZW020xFormActions(controller);
            ZW030xFormActions = new ZW030xFormActions(controller);
            ZW040xFormActions = new ZW040xFormActions(controller);
            ZW050xFormActions = new ZW050xFormActions(controller);
            ProgrammerActions = new ProgrammerActions(controller);
            CommonActions = new CommonActions(controller);
        }

        public MainFormActions MainFormActions { get; private set; }
        public ZW010xFormActions ZW010xFormActions { get; private set; }
        public ZW020xFormActions ZW020xFormActions { get; private set; }
        public ZW030xFormActions ZW030xFormActions { get; private set; }
        public ZW040xFormActions ZW040xFormActions { get; private set; }
        public ZW050xFormActions ZW050xFormActions { get; private set; }
        public ProgrammerActions ProgrammerActions { get; private set; }
        public CommonActions CommonActions { get; private set; }
    }
}
