/*
 * Commands and a key stroke that reach a ViewControl by climbing exactly three Parent links from a
 * view group. One checkable command toggles whether the device tree is shown, an evaluator
 * compares that state with a condition, and a menu command and a key stroke both ask the
 * ViewControl to change layout. The checkable command caches the view group when constructed and
 * looks up the ViewControl on each Run, before its base Run, so the IsChecked setter has a target.
 */
using TORTAVIA.NetView.Controls;
using TORTAVIA.NetView.UI;
using ICSharpCode.Core;
using System.Windows.Forms;
using TORTAVIA.NetView.Module;

namespace SixteenVideo
{
    class ShowHideDeviceTree : AbstractCheckableMenuCommand
    {
        ViewControl vc;
        Control vg;
        public ShowHideDeviceTree()
        {
            // The shared ViewGroup is cached only when it is a Control; otherwise the field stays
            // null.
            if (VideoViewContent.Instance.ViewGroup is Control)
            {
                vg = (VideoViewContent.Instance.ViewGroup) as Control;
            }
        }
      
        public override void Run()
        {
            // Each level is tested so that a view group not yet nested three containers deep
            // leaves the cached ViewControl as it was.
            if (vg.Parent != null && vg.Parent.Parent != null && vg.Parent.Parent.Parent != null)
            {
                vc = vg.Parent.Parent.Parent as ViewControl;
            }
            // The lookup happens first, so any IsChecked change made by the base Run already
            // reaches the ViewControl just found.
            base.Run();
        }
        public override bool IsChecked
        {
            get
            {
                return base.IsChecked;
            }
            set
            {
                base.IsChecked = value;
                if (vc != null)
                {
                    // Checked means hidden: setting IsChecked to true sets IsShowDeviceTree to
                    // false.
                    vc.IsShowDeviceTree = !value;
                }
            }
        }




    }
    class ChangeLayoutConditionEvaluator : IConditionEvaluator
    {
        #region IConditionEvaluator 成员

        public bool IsValid(object caller, Condition condition)
        {

            ViewGroup vg = caller as ViewGroup;
            if (vg != null)
            {
                if (vg.Parent != null && vg.Parent.Parent !=null && vg.Parent.Parent.Parent != null)
                {
                    ViewControl vc = vg.Parent.Parent.Parent as ViewControl;
                    if (vc != null)
                    {
                        // IsChanged defaults to true, so by default the condition holds while the
                        // device tree is shown.
                        bool isChanged = condition.Properties.Get<bool>("IsChanged", true);

                       return  vc.IsShowDeviceTree == isChanged;
                    }
                }

               
            }
            // A caller that is not a ViewGroup, or has no ViewControl three Parent links up,
            // passes the condition.
            return true;
        }

        #endregion
    }
    class ChangeLayout : AbstractMenuCommand
    {
        public override void Run()
        {
            ViewGroup vg = this.Owner as ViewGroup;
            if (vg != null)
            {
                if (vg.Parent != null && vg.Parent.Parent != null && vg.Parent.Parent.Parent != null)
                {
                    ViewControl vc = vg.Parent.Parent.Parent as ViewControl;
                    if (vc != null)
                    {
                        vc.ChangeLayout();
                    }
                }
            }
        }
    }
    class ChangeLayoutKeyStoke : AbstractKeyStoke
    {       
        /// <summary>
        /// Binds this key stroke to Keys.T through the base constructor.
        /// </summary>
        public ChangeLayoutKeyStoke() : base(true, false, Keys.T, "")
        {
        }


        public override void Run()
        {
           // The owner is climbed three Parent links to a ViewGroup, then three more to the
           // ViewControl, the same chain ChangeLayout uses.
           if ((base.Owner as Control).Parent.Parent != null)
            {
                ViewGroup vg = (base.Owner as Control).Parent.Parent.Parent as ViewGroup;
                   
                if (vg != null)
                {
                    if (vg.Parent != null && vg.Parent.Parent != null && vg.Parent.Parent.Parent != null)
                    {
                        ViewControl vc = vg.Parent.Parent.Parent as ViewControl;
                        if (vc != null)
                        {
                            vc.ChangeLayout();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stopping the key stroke has no effect.
        /// </summary>
        public override void Stop()
        {
        }
    }
}
