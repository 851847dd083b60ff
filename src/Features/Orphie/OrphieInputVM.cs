/*
 * A view model for an Ethernet input of the Orphie kind: it takes its id through the base
 * EthernetInputVM, adds a connect command kept out of JSON, and gives "Orphie" as its text.
 */
using GalaSoft.MvvmLight.CommandWpf;
using Newtonsoft.Json;
using DravaFen.Features.EthernetInput;
using System.Reflection;

namespace DravaFen.Features.Orphie
{
    [Obfuscation(Exclude = true)]
    public class OrphieInputVM : EthernetInputVM
    {
        #region private

        private RelayCommand connectCmd;

        #endregion
        #region constructors

        [JsonConstructor]
        public OrphieInputVM(int id) : base(id)
        {
        }

        #endregion

        public override string ToString()
        {
            return "Orphie";
        }

        #region public

        #region properties
        [JsonIgnore]
        public RelayCommand ConnectCmd { get; }

        #endregion

        #endregion
    }
}
