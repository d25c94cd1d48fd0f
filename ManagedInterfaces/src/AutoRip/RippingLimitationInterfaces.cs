/*
 * Ripping limits: the business logic exposes a data model holding a station and a bandwidth
 * limitation, a list of limitations and the selected one, and each limitation offers its allowed
 * values, a current value and selection flags.
 */
using System.Collections.Generic;

namespace AutoRip {
    public interface RippingLimitationBusinessLogicInterface {
        RippingLimitationDataModelInterface LimitationDataModel { get; }
        /// <summary>
        /// Takes a limitation object, such as the data model's StationLimitation, and returns a
        /// bool for it.
        /// </summary>
        bool CheckFeatureIsLimitationAllowed(RippingLimitationInterface limitation);
        void UpdateLimits();
    }

    public interface RippingLimitationConfigInterface {
        List<int> LimitValues { get; }
        int MinLimit { get; }
        int MaxLimit { get; }
        int Limit { get; set; }
        bool IsSelected { get; set; }
        bool IsAllowed { get; }
    }

    public interface RippingLimitationDataModelInterface {
        RippingLimitationInterface StationLimitation { get; }
        RippingLimitationInterface BandwidthLimitation { get; }
        List<RippingLimitationInterface> Limitations { get; }
        RippingLimitationInterface SelectedLimitation { get; }
        void Update();
    }

    public interface RippingLimitationInterface {
        List<int> LimitValues { get; }
        int CurrentLimit { get; set; }
        bool IsSelected { get; set; }
        bool IsAllowed { get; }
        void Update();
    }
}
