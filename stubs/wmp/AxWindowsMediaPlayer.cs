// Stand-in for AxWMPLib.AxWindowsMediaPlayer (the ActiveX host of the Windows Media Player, made by
// aximp from wmp.dll). It derives from Control, not AxHost, because Mono cannot show an AxHost.
// It plays nothing: it keeps the URL, the position and the play state, and raises PlayStateChange
// when the state changes.
using System.ComponentModel;
using System.Windows.Forms;
using WMPLib;

namespace AxWMPLib
{
    public class _WMPOCXEvents_PlayStateChangeEvent
    {
        public int newState;

        public _WMPOCXEvents_PlayStateChangeEvent(int newState)
        {
            this.newState = newState;
        }
    }

    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);

    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private string url = string.Empty;
        private readonly Player player;

        public AxWindowsMediaPlayer()
        {
            player = new Player(this);
        }

        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;

        public AxHost.State OcxState { get; set; }

        public IWMPSettings settings => player;

        public IWMPControls Ctlcontrols => player;

        public WMPPlayState playState { get; private set; } = WMPPlayState.wmppsUndefined;

        /// <summary>
        /// Setting a file starts it, as the player's autoStart does.
        /// </summary>
        public string URL
        {
            get { return url; }
            set
            {
                url = value ?? string.Empty;
                player.currentPosition = 0;
                SetState(url.Length == 0 ? WMPPlayState.wmppsUndefined : WMPPlayState.wmppsPlaying);
            }
        }

        /// <summary>
        /// Releases the file: the URL becomes empty.
        /// </summary>
        public void close()
        {
            url = string.Empty;
            player.currentPosition = 0;
            SetState(WMPPlayState.wmppsUndefined);
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }

        private void SetState(WMPPlayState state)
        {
            if (playState == state) return;
            playState = state;
            PlayStateChange?.Invoke(this, new _WMPOCXEvents_PlayStateChangeEvent((int)state));
        }

        private class Player : IWMPSettings, IWMPControls
        {
            private readonly AxWindowsMediaPlayer owner;

            public Player(AxWindowsMediaPlayer owner)
            {
                this.owner = owner;
            }

            public int volume { get; set; } = 100;

            public double currentPosition { get; set; }

            public void play()
            {
                if (owner.url.Length != 0) owner.SetState(WMPPlayState.wmppsPlaying);
            }

            public void pause()
            {
                if (owner.url.Length != 0) owner.SetState(WMPPlayState.wmppsPaused);
            }
        }
    }
}
