// Stand-in for ICSharpCode.Core's command contracts and base classes.
using System;
using System.Windows.Forms;

namespace ICSharpCode.Core
{
    public interface ICommand
    {
        object Owner { get; set; }
        void Run();
        event EventHandler OwnerChanged;
    }

    public interface IMenuCommand : ICommand
    {
        bool IsEnabled { get; set; }
    }

    public interface ICheckableMenuCommand : IMenuCommand
    {
        bool IsChecked { get; set; }
    }

    public interface IStatusUpdate
    {
        void UpdateStatus();
        void UpdateText();
    }

    public interface ISubmenuBuilder
    {
        ToolStripItem[] BuildSubmenu(Codon codon, object owner);
    }

    public abstract class AbstractCommand : ICommand
    {
        object owner;

        public virtual object Owner
        {
            get { return owner; }
            set { owner = value; if (OwnerChanged != null) OwnerChanged(this, EventArgs.Empty); }
        }

        public abstract void Run();

        public event EventHandler OwnerChanged;
    }

    public abstract class AbstractMenuCommand : AbstractCommand, IMenuCommand
    {
        bool isEnabled = true;

        public virtual bool IsEnabled
        {
            get { return isEnabled; }
            set { isEnabled = value; }
        }
    }

    public abstract class AbstractCheckableMenuCommand : AbstractMenuCommand, ICheckableMenuCommand
    {
        bool isChecked;

        public virtual bool IsChecked
        {
            get { return isChecked; }
            set { isChecked = value; }
        }

        public override void Run()
        {
            IsChecked = !IsChecked;
        }
    }
}
