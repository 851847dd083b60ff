using System;
using GalaSoft.MvvmLight;
using SoldeNia.Standard.Interfaces;
using SymeBex.Communicators;
using SymeBex.Communicators.Interfaces;
using SymeBex.Communicators.DataTypes;
using System.Reflection;
using System.Windows.Controls;
using SymeBex.ViewModels;
using GalaSoft.MvvmLight.CommandWpf;
using Newtonsoft.Json;

namespace SymeBex.Overlay.ViewModels.Overlays
{
    /// <summary>
    /// Looks for matches in incoming data and displays them
    /// </summary>
    [Obfuscation(Exclude = true)]
    public class DataMatchVM : ObservableObject, ISetting, IId
    {
        /// <summary>
        /// Finds the matches in the selected input's data.
        /// </summary>
        readonly Matcher matcher;
        string expressionToMatch;
        string format;
        string headerToMatch;
        string latestData;
        string latestMatch;
        /// <summary>
        /// The match type says how the expression is read, while the optional header must be
        /// present in the data before that expression counts.
        /// </summary>
        MatchTypes matchType;

        ISenderReceiver<CommunicationData> selected;

        RelayCommand<SelectionChangedEventArgs> selectionChangedCmd;

        /// <summary>
        /// Gets the latest data
        /// </summary>
        [JsonIgnore]
        public string LatestData => latestData;

        /// <summary>
        /// Gets the format
        /// </summary>
        public string Format => format;

        /// <summary>
        /// Gets the underlying matcher
        /// </summary>
        public Matcher Matcher => matcher;

        /// <summary>
        /// Gets the selected data object
        /// </summary>
        public ISenderReceiver<CommunicationData> Selected => selected;

        /// <summary>
        /// Raised when the match is updated
        /// </summary>
        public event EventHandler<string> MatchUpdated;

        /// <summary>
        /// Gets the selection-changed command. The first chosen data input becomes Selected, and
        /// its data goes to the matcher from then on.
        /// </summary>
        [JsonIgnore]
        public RelayCommand<SelectionChangedEventArgs> SelectionChangedCmd => selectionChangedCmd ??= new RelayCommand<SelectionChangedEventArgs>(e =>
        {
            if (e.AddedItems.OfType<ISenderReceiver<CommunicationData>>().FirstOrDefault() is { } input)
            {
                if (selected != null)
                {
                    selected.DataReceived -= Selected_DataReceived;
                }
                Set(nameof(Selected), ref selected, input);
                input.DataReceived += Selected_DataReceived;
            }
        });

        /// <summary>
        /// Gets the latest match
        /// </summary>
        [JsonIgnore]
        public string LatestMatch
        {
            get => latestMatch;
            private set => Set(ref latestMatch, value);
        }

        /// <summary>
        /// Gets a value indicating the type of match expression the user has entered.
        /// </summary>
        public MatchTypes MatchType => matchType;

        /// <summary>
        /// Gets the header (optional) that must always appear somewhere within the data for the expression to be wanted
        /// </summary>
        public string HeaderToMatch => headerToMatch;

        /// <summary>
        /// Gets the expression to be used. The subset of total data retained and output
        /// </summary>
        public string ExpressionToMatch => expressionToMatch;

        /// <summary>
        /// Shows the matches that the matcher reports.
        /// </summary>
        public DataMatchVM(Matcher matcher)
        {
            this.matcher = matcher;
            matcher.MatchUpdated += Matcher_MatchUpdated;
        }

        /// <summary>
        /// Whatever thread the matcher uses to raise its event is the thread that raises the
        /// property change notification.
        /// </summary>
        private void Matcher_MatchUpdated(object sender, string e)
        {
            LatestMatch = e;
        }

        private void Selected_DataReceived(object sender, string e) => matcher.Match(e);

        /// <summary>
        /// Gets or sets the id of the data match
        /// </summary>
        [SymeBex.Attributes.PrimaryKey]
        public int Id { get; set; }

        /// <summary>
        /// Gets the data selector
        /// </summary>
        [JsonIgnore]
        public DataIOCollectionVM InputCollection { get; } = DataIOCollectionVM.Instance;
    }
}
