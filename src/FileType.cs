/*
 * Declares three file kinds with implicit values: All is 0, TimeFile 1 and AlarmFile 2.
 */
namespace SixteenVideo
{
    enum FileType
    {
        All,
        TimeFile,
        AlarmFile,
    }
}
