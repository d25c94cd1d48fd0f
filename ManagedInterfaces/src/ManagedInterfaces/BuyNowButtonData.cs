/*
 * Two small data holders: a button's state, caption and tool tip, which starts invisible, and a
 * license's display text and id, which starts at zero.
 */
namespace ManagedInterfaces
{
    public class BuyNowButtonData
    {
        public EnumBuyNowButtonStateType state;
        public string caption;
        public string tooltip;

        public BuyNowButtonData()
        {
            this.state = EnumBuyNowButtonStateType.Invisible;
        }
    }

    public class LicenseData
    {
        public string displayString;
        public int licenseId;

        public LicenseData()
        {
            licenseId = 0;
        }
    };


}
