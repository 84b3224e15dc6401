// Stand-in for the third-party PictureButton control: the same clickable picture as the
// TransParentHotPictureBox stand-in (hot, pressed and disabled images; a plain face without one).
namespace PictureButton
{
    public class PictureButton : TransParentHotPictureBox.TransParentHotPictureBox
    {
    }
}
