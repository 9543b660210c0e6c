/*
 * Declares a Bind and Drop pair, each taking a view, an action collection and the document model.
 */
using Pridevex.ZWave.Programmer.Classes;
using Pridevex.ZWave.Programmer.Models;

namespace Pridevex.ZWave.Programmer.Interfaces
{
    public interface IViewDispatcher
    {
        void Bind(IView view, ActionCollection actions, DocumentModel documentModel);
        void Drop(IView view, ActionCollection actions, DocumentModel documentModel);
    }

}
