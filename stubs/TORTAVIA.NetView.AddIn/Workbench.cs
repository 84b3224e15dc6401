// Stand-in for the client framework's workbench contracts (TORTAVIA.NetView.AddIn): big tool
// bar tiles and option-dialog pages.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORTAVIA.NetView.AddIn
{
    public interface IPictrueShow
    {
        Image BackImage { get; set; }
        Image ShowImage { get; set; }
        Image SmallImage { get; set; }
        string Description { get; set; }
        string Title { get; set; }
        Type ObjectType { get; set; }
    }

    public interface ISetting
    {
        Control Control { get; }
        bool InitControl();
        string Title { get; }
        bool SetInformation();
        bool Inited { get; }
    }
}
