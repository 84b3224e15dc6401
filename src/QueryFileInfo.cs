/*
 * Extends a video file with what a record search reports: its size, its start and end times as
 * text, and its store position. It also serves as an ID-and-name item keyed by file name, and
 * carries a playing flag that the record page sets and clears.
 */
using System;
using TORTAVIA.NetView.Module;
using TORTAVIA.NetView.Module.Entity;

namespace SixteenVideo
{
    /// <summary>A record file that a FileSearch found; its name is its ID.</summary>
    public class QueryFileInfo : VideoFile, IIDName
    {
        public QueryFileInfo(CameraDevice camera, string fileName, int size, string start, string end, FileStorePostion position)
            : base(camera, fileName)
        {
            Size = size;
            StartTime = start;
            EndTime = end;
            SourceFilePosition = position;
        }

        public int Size { get; private set; }
        public string StartTime { get; private set; }
        public string EndTime { get; private set; }
        public int BakType { get; set; }
        public bool IsN1Back { get; set; }
        public bool IsPlaying { get; internal set; }

        public new string FileCreateTime
        {
            // Takes text and parses it with DateTime.Parse, which follows the current culture and
            // throws on text it cannot read.
            set { base.FileCreateTime = DateTime.Parse(value); }
        }

        public string ID
        {
            get { return FileName; }
        }

        public string Name
        {
            get { return FileName; }
        }
    }
}
