// Stand-in for NAudio.Lame's MP3 file writer, which NuGet does not serve here. It holds only the
// members the recorder calls.
namespace NAudio.Lame
{
    public class LameMP3FileWriter
    {
    }
}
