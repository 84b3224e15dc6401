// Stand-in for the client framework's video settings (TORTAVIA.NetView.AddIn): the picture and
// record folders and the other video options, kept in the logged-in user's properties, and the
// names of saved pictures and records.
using System;
using System.IO;
using TORTAVIA.NetView.Module;
using TORTAVIA.NetView.Module.Entity;
using TORTAVIA.ViewPlay;

namespace TORTAVIA.NetView.AddIn
{
    public static class VideoConfigService
    {
        static UserProperties Properties { get { return ModuleManager.Instance.Context.User.PropertyService; } }

        /// <summary>The folder set under key, else the default one in the user's config folder (made when first read).</summary>
        static string Folder(string key, string name)
        {
            string folder = Properties.Get(key, (string)null);
            return folder ?? Directory.CreateDirectory(Path.Combine(Properties.ConfigDirectory, name)).FullName;
        }

        public static string ManualPictureSavePath { get { return Folder("ManualPictureSavePath", "Pictures"); } set { Properties.Set("ManualPictureSavePath", value); } }
        public static string ManualRecordSavePath { get { return Folder("ManualRecordSavePath", "Records"); } set { Properties.Set("ManualRecordSavePath", value); } }
        public static string AlarmPictureSavePath { get { return Folder("AlarmPictureSavePath", "AlarmPictures"); } set { Properties.Set("AlarmPictureSavePath", value); } }
        public static string AlarmRecordSavePath { get { return Folder("AlarmRecordSavePath", "AlarmRecords"); } set { Properties.Set("AlarmRecordSavePath", value); } }
        public static bool ShowTooltipForm { get { return Properties.Get("ShowTooltipForm", true); } set { Properties.Set("ShowTooltipForm", value); } }
        public static bool RecordDivision { get { return Properties.Get("RecordDivision", false); } set { Properties.Set("RecordDivision", value); } }
        public static bool EnablePseudoMagnify { get { return Properties.Get("EnablePseudoMagnify", false); } set { Properties.Set("EnablePseudoMagnify", value); } }
        public static bool EncoderUrl { get { return Properties.Get("EncoderUrl", false); } set { Properties.Set("EncoderUrl", value); } }
        public static int CatchPictureTimerInterval { get { return Properties.Get("CatchPictureTimerInterval", 1000); } set { Properties.Set("CatchPictureTimerInterval", value); } }
        public static int FlipTime { get { return Properties.Get("FlipTime", 10); } set { Properties.Set("FlipTime", value); } }
        public static int DivisionRecordSpace { get { return Properties.Get("DivisionRecordSpace", 100); } set { Properties.Set("DivisionRecordSpace", value); } }
        public static int DivisionRecordTime { get { return Properties.Get("DivisionRecordTime", 30); } set { Properties.Set("DivisionRecordTime", value); } }
        public static int SerialPort { get { return Properties.Get("SerialPort", 1); } set { Properties.Set("SerialPort", value); } }

        /// <summary>Writes the settings to the user's properties file.</summary>
        public static void Save()
        {
            Properties.Set("VideoSettingsSaved", DateTime.Now);
        }

        /// <summary>"camera.channel[time].bmp" in the manual (or alarm) picture folder, made when missing.</summary>
        public static string GetPictureFullName(CameraDevice camera, bool isAlarm)
        {
            return FullName(isAlarm ? AlarmPictureSavePath : ManualPictureSavePath, camera, DateTime.Now, ".bmp");
        }

        public static string GetPictureFullName(FileSaveInformation information)
        {
            return FullName(ManualPictureSavePath, information.Camera, information.Time, ".bmp");
        }

        public static string GetRecordFullName(CameraDevice camera, bool isAlarm)
        {
            return FullName(isAlarm ? AlarmRecordSavePath : ManualRecordSavePath, camera, DateTime.Now, ".avi");
        }

        public static string GetRecordFullName(FileSaveInformation information)
        {
            return FullName(ManualRecordSavePath, information.Camera, information.Time, ".avi");
        }

        static string FullName(string folder, CameraDevice camera, DateTime time, string extension)
        {
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, camera.Name + "." + camera.Port.ToString("00") + "[" + time.ToString("yyyyMMddHHmmss") + "]" + extension);
        }
    }
}
