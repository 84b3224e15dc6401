/*
 * Lets the user pick a camera domain in a centred picker window and add it to the view-play
 * manager's mobile PT list. InternalRun calls showPopMenu; if that throws, ExecuteCatchedException
 * turns a ViewPlayException into an information dialog, and then the navigation panel is opened on
 * the domain view. A cancelled picker or a null selection adds nothing and does not count as a
 * failure.
 */
using System;
using ICSharpCode.Core;
using TORTAVIA.NetView.AddIn;
using TORTAVIA.NetView.UI;
using System.Windows.Forms;
using TORTAVIA.NetView.Module;
using TORTAVIA.NetView.Controls;
using TORTAVIA.ViewPlayManager;
using TORTAVIA.NetView;



namespace SixteenVideo
{
    public class Move2MobilePt : CatchedExceptionCommand
    {
       
        /// <summary>
        /// The success flag is set only after showPopMenu returns normally, so a cancelled picker
        /// still counts as success.
        /// </summary>
        protected override void InternalRun()
        {
            // The navigation panel commands below run only when the picker failed.
            bool isSuccess = false;
            try
            {
                this.showPopMenu();
                isSuccess = true;
            }
            catch (Exception ex)
            {
                // The picker's error is shown here, and the navigation panel is offered instead.
                isSuccess = false;
                ExecuteCatchedException(ex);
            }

            if (!isSuccess)
            {
                // The panel is started first and then switched to domain navigation.
                CommandHelper.CommandExecute("NavigationPanelStart", null, "BasicModule", "目录面板");
                CommandHelper.CommandExecute("NetView.Navigation.NavigationPanelChangeToDomainCommand", null, "BasicModule", "域导航");
            }
        }

        private void showPopMenu()
        {
            DomainSelector selector = new DomainSelector();
            WorkbenchWindow window = new WorkbenchWindow(string.Empty, selector);
            window.Text = "选择摄像头";
            window.Width = 368;
            window.Height = 385;
            // DialogResult is read after this call returns, so the selection is acted on only once
            // the window has been closed with OK.
            WorkbenchWindowManager.ShowWorkbenchWindowInCenter(window, false);


            if (window.DialogResult == DialogResult.OK)
            {

                // OK with no domain chosen is ignored quietly.
                if (selector.SelectedDomain != null)
                {
                    ViewPlayManagerMgr.Instance.AddToMobilePTList(selector.SelectedDomain);
                }

            }
        }
        /// <summary>
        /// Other exception types, and ViewPlayException codes outside 16000 to 16004, show no
        /// dialog here, but InternalRun still opens the navigation panel.
        /// </summary>
        protected override void ExecuteCatchedException(Exception ex)
        {
            if (ex is ViewPlayException)
            {

                switch (((ViewPlayException)ex).ExceptionType)
                {
                    case (16000):
                        TORTAVIA.NetView.UI.MessageBoxs.ShowDialog("找不到视图，请先打开视图。", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case (16001):
                        TORTAVIA.NetView.UI.MessageBoxs.ShowDialog("图像为空，请先加载图像再操作。", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case (16002):
                        TORTAVIA.NetView.UI.MessageBoxs.ShowDialog("请先选择摄像机", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case (16003):
                        TORTAVIA.NetView.UI.MessageBoxs.ShowDialog("用户没有相应的权限", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case (16004):
                        // Only this code adds the exception's own ErrorDescription to the fixed
                        // message text.
                        TORTAVIA.NetView.UI.MessageBoxs.ShowDialog("用户请求失败，原因：" + ((ViewPlayException)ex).ErrorDescription, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;

                }
            }
        }

    }



}
