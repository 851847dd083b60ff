using MLCHARGENLib;
using MPLATFORMLib;
using System.Windows.Interop;
using static System.Net.WebRequestMethods;
using SoldeNia.Core.Interfaces;
using SymeBex.Services;

namespace DravaFen.Features.DataSync;

public partial class TimecodeMixer : IMixer
{
    private readonly CoMLCharGenClass chargen;
    private readonly MMixerClass mixer;
    private readonly ITimeSourceService timeSource;
    private System.Timers.Timer encodeTimer;
    private bool overlayAdded;

    /// <summary>
    /// Embeds the data directly on the timer thread, unlike DataMixer, which only sets a flag.
    /// </summary>
    private void EncodeTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
    {
        EmbedData();
    }

    public IMPlugins Mixer => mixer;

    /// <summary>
    /// Draws the time source's timecode as a QR code over the mixer's video, at the frequency
    /// set.
    /// </summary>
    public TimecodeMixer(MMixerClass mixer, ITimeSourceService timeSource)
    {
        this.mixer = mixer;
        this.timeSource = timeSource;
        chargen = new CoMLCharGenClass();
        encodeTimer = new System.Timers.Timer(1000);
        encodeTimer.Elapsed += EncodeTimer_Elapsed;
        encodeTimer.Start();
    }

    /// <summary>
    /// The character generator that draws the timecode.
    /// </summary>
    public CoMLCharGenClass Overlay => chargen;

    /// <summary>
    /// Embeds the timecode this many times a second.
    /// </summary>
    public void SetFrequency(int value)
    {
        encodeTimer.Interval = 1000.0 / value;
    }

    /// <summary>
    /// Puts the character generator onto the mixer, once.
    /// </summary>
    public void AddOverlay()
    {
        if (!overlayAdded)
        {
            mixer.PluginsAdd(chargen, 0);
            overlayAdded = true;
        }
    }

    /// <summary>
    /// Stops embedding and takes the character generator off the mixer.
    /// </summary>
    public void Close()
    {
        encodeTimer.Stop();
        if (overlayAdded)
        {
            mixer.PluginsRemove(chargen);
            overlayAdded = false;
        }
    }

    /// <summary>
    /// Draws the time source's time, round-trip formatted, as a QR code.
    /// </summary>
    private void EmbedData()
    {
        var timecode = timeSource.Now().ToString("O");
        chargen.ShowImage(nameof(TimecodeMixer), DataMixer.DrawQrCode(new QRCoder.QRCodeGenerator(), timecode));
    }
}
