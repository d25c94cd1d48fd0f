/*
 * Pairs one tab button value with the resource names of its tab and its group; all three are fixed
 * at construction, since the properties only read them.
 */
namespace ManagedInterfaces
{
    public class TabButtonSelectionData
    {
        private ETabButtonsSelection tabButton;
        private string resourceNameOfTab = string.Empty;
        private string resourceNameOfGroup = string.Empty;

        public TabButtonSelectionData(ETabButtonsSelection tabButton, string resourceNameOfTab, string resourceNameOfGroup)
        {
            this.tabButton = tabButton;
            this.resourceNameOfTab = resourceNameOfTab;
            this.resourceNameOfGroup = resourceNameOfGroup;
        }

        public ETabButtonsSelection TabButtonsSelection { get { return this.tabButton; } }

        public string ResourceNameOfTab { get { return this.resourceNameOfTab; } }

        /// <summary>
        /// Returns the group resource name passed to the constructor.
        /// </summary>
        public string Group { get { return this.resourceNameOfGroup; } }
    }
}
