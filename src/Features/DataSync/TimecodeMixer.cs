using LineChart.DataModel;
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
}
