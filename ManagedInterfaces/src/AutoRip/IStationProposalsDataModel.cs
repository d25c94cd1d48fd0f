/*
 * Observable station and artist lists, which notify bindings on change, plus two read-only
 * visibility flags.
 */
using System.Collections.ObjectModel;

namespace AutoRip {
    public interface IStationProposalsDataModel {
        ObservableCollection<StationProposal> Stations { get; }
        ObservableCollection<string> Artists { get; }

        bool IsArtistSectionVisible { get; }
        bool IsLicenseColumnVisible { get; }
    }
}
