// Stand-in for WMPLib (the COM interop assembly of the Windows Media Player, wmp.dll): only the
// types that VideoPreview uses. Nothing is played.
namespace WMPLib
{
    public enum WMPPlayState
    {
        wmppsUndefined = 0,
        wmppsStopped = 1,
        wmppsPaused = 2,
        wmppsPlaying = 3,
        wmppsScanForward = 4,
        wmppsScanReverse = 5,
        wmppsBuffering = 6,
        wmppsWaiting = 7,
        wmppsMediaEnded = 8,
        wmppsTransitioning = 9,
        wmppsReady = 10,
        wmppsReconnecting = 11
    }

    public interface IWMPSettings
    {
        int volume { get; set; }
    }

    public interface IWMPControls
    {
        double currentPosition { get; set; }
        void play();
        void pause();
    }
}
