// Stand-in for the third-party HID library (HIDBrowse, HIDInfo, HIDDev), written from the program's calls.
namespace HID
{
    public class HIDInfo
    {
        public HIDInfo(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }
    }
}
