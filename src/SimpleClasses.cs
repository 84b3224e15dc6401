/*
 * Builds navigation-bar buttons for the add-in tree. NavigationDoozer.BuildItem turns each codon
 * into a NavigateBarPanel. The panel creates the content object named by the codon's "class"
 * property and hands that content a reference back to itself. It then shows the content's control
 * and takes its caption and image from the "label" and "icon" properties. ControlNavigationContent
 * is one such content: it keeps the IPlay items from a selection and passes them to its
 * ControlNavigationer control.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ICSharpCode.Core;
using MT.WindowsUI.NavigationPane;
using TORTAVIA.NetView.UI;
using TORTAVIA.NetView.AddIn;
using Strings = ICSharpCode.Core.StringParser;
using System.Drawing;
using TORTAVIA.NetView.Proxy;
using System.Collections;

namespace SixteenVideo
{
	public class NavigationDoozer : IDoozer
	{
		/// <summary>
		/// False leaves evaluation of the codon's conditions to the add-in tree instead of this
		/// doozer.
		/// </summary>
		public bool HandleConditions {
			get {
				return false;
			}
		}
		
		public object BuildItem(object caller, Codon codon, ArrayList subItems)
		{
			// Any failure while building the panel, such as a bad "class" property or a failed
			// cast, is shown to the user, and null is returned in place of a button.
			try {
                    return new NavigateBarPanel(codon, caller);
			} catch (Exception ex) {
				MessageService.ShowError(ex);
				return null;
			}
		}
	}
	
	public class NavigateBarPanel : NavigateBarButton, IStatusUpdate
	{
		object caller;
		Codon codon;
        INavigationViewContent m_Content;

        public INavigationViewContent Content
        {
            get { return m_Content; }
            set { m_Content = value; }
        }

		public NavigateBarPanel(Codon codon, object caller)
		{
            this.caller = caller;
            this.codon = codon;


            // The "class" value must name a type in the codon's add-in that implements
            // INavigationViewContent; otherwise this cast throws and BuildItem reports the error.
            m_Content = (INavigationViewContent)codon.AddIn.CreateObject(codon.Properties["class"]);
            m_Content.NavigateBarButton = this;

            this.RelatedControl = m_Content.Control;

            if (codon.Properties.Contains("label")) {
				Caption = Strings.Parse(codon.Properties["label"]);
			}
			if (codon.Properties.Contains("icon")) {
				Image = (Image)ResourceService.GetBitmap(codon.Properties["icon"]);
			}
            // A missing "showDescription" property counts as false.
            this.IsShowCaptionDescription = codon.Properties.Get<bool>("showDescription", false);
		}

		public void UpdateStatus()
		{		
		}

        public void UpdateText()
        {
            // Re-parsing the label picks up the current values of any tags in it. The new caption
            // is then copied into the content's title so the two stay the same.
            if (this.codon != null && codon.Properties.Contains("label"))
            {
                Caption =  Strings.Parse(codon.Properties["label"]);
                Content.TitleName = Caption;
            }
        }

    }

    class ControlNavigationContent :INavigationViewContent ,IDisposable,ICommand
    {
        #region events

        public event System.EventHandler<IDNameEventArgs> ItemDoAction;

        public event System.EventHandler<IDNameEventArgs> ItemStopAction;

        #endregion

        #region Fields

        ControlNavigationer vc = new ControlNavigationer();


        IList<IPlay> m_SelectedItems = new List<IPlay>();
        string title = "云镜控制";
        #endregion

        #region Constructors

        public ControlNavigationContent()
        { 
        }
        #endregion

        public void StopItem(object Item)
        {

        }

        public System.Windows.Forms.Control Control
        {
            get { return vc; }
        }

        public string TitleName
        {
            get
            {
                return title;
            }
            set
            {
                title = value;
            }
        }

        public object NavigateBarButton
        {
            get { return m_Button; }
            set
            {
                // A value that is not a NavigateBarButton is ignored, and the previously stored
                // button is kept.
                if (value is NavigateBarButton)
                {
                    m_Button = value as NavigateBarButton;
                }
            }
        }

        public void SelectItem(System.Collections.Generic.IList<object> items)
        {
            this.m_SelectedItems.Clear();

            foreach (Object enumObj in items)
            {
                if (enumObj is IPlay)
                {
                    m_SelectedItems.Add(enumObj as IPlay);
                }
            }
            // When none of the given items is an IPlay, the control is not handed the list.
            if (m_SelectedItems.Count > 0)
            {
                vc.SelectedItems = m_SelectedItems;
            }
        }

        #region IDisposable Members

        public void Dispose()
        {

        }

        #endregion

        #region ICommand Members

        public object Owner
        { 
            get { throw new Exception("The method or operation is not implemented."); }
            set { throw new Exception("The method or operation is not implemented."); }
        }

        public void Run()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region ICommand Members


        public event EventHandler OwnerChanged;

        #endregion
     

        MT.WindowsUI.NavigationPane.NavigateBarButton m_Button;
    }

  
}
