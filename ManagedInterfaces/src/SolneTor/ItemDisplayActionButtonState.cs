/*
 * Holds the enabled flag and the add-state flag of one action button, and raises a change
 * notification only when a value actually differs.
 */
using ManagedInterfaces;

namespace SolneTor
{
    /// <summary>
    /// Both flags start false, so a new button is disabled and not in add state.
    /// </summary>
    public class ItemDisplayActionButtonState : BindableObject
    {
        bool isEnabled = false;
        public bool IsEnabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled != value)
                {
                    isEnabled = value; Notify("IsEnabled");
                }
            }
        }

        bool isStateAdd = false;
        public bool IsStateAdd
        {
            get { return isStateAdd; }
            set
            {
                if (isStateAdd != value)
                {
                    isStateAdd = value; Notify("IsStateAdd");
                }
            }
        }
    }
}
