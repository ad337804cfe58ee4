/*
 * Declares four interfaces: audio playback control and logging, closing the application, opening
 * four social networks, and sharing.
 */
namespace sellevo
{
    public interface IAudio
    {
        bool Play_Pause();
        bool Stop(bool val);
        void Createobjects();
        void log(string Log);
    }
    public interface ICloseApplication
    {
        void SetCloseApplication();
    }

    public interface IRedes
    {
        bool WhatsApp();
        bool Instagram();
        bool Facebook();
        bool Twitter();
    }
    public interface IShare
    {
        bool share();
    }
}
