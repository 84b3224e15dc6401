// Stand-in for the client framework's command base (TORTAVIA.NetView.AddIn): runs the
// command and reports what it throws.
using System;
using ICSharpCode.Core;

namespace TORTAVIA.NetView.AddIn
{
    public abstract class CatchedExceptionCommand : AbstractMenuCommand
    {
        public override void Run()
        {
            try
            {
                InternalRun();
            }
            catch (Exception ex)
            {
                ExecuteCatchedException(ex);
            }
        }

        protected abstract void InternalRun();

        protected virtual void ExecuteCatchedException(Exception ex)
        {
            MessageService.ShowError(ex);
        }
    }
}
