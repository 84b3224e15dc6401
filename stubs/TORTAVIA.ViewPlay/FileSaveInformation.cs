// Stand-in for the player SDK's file naming input (TORTAVIA.ViewPlay): which camera, when, and
// the store a played-back file came from.
using System;
using TORTAVIA.NetView.Module.Entity;

namespace TORTAVIA.ViewPlay
{
    public class FileSaveInformation
    {
        public FileSaveInformation(CameraDevice camera, DateTime time)
        {
            Camera = camera;
            Time = time;
        }

        public CameraDevice Camera { get; private set; }
        public DateTime Time { get; private set; }
        public FileStorePostion StorePosition { get; set; }
    }
}
