/*
 * Keeps the tab data entries plus two ordered lists of tab buttons, one for the left panel and one
 * for the netbook panel. All three start empty and are handed out by reference, so callers fill
 * and reorder them directly.
 */
using System.Collections.Generic;


namespace ManagedInterfaces
{
    public class TabButtonSelectionModel
    {
        private List<TabButtonSelectionData> tabSelectionData;
        public List<TabButtonSelectionData> LstTabButtonSelectionData { get { return this.tabSelectionData; } }

        private List<ETabButtonsSelection> tabButtonOrderLeftPanel;
        public List<ETabButtonsSelection> TabButtonOrderLeftPanel { get { return this.tabButtonOrderLeftPanel; } }

        private List<ETabButtonsSelection> tabButtonOrderNetbookPanel;
        public List<ETabButtonsSelection> TabButtonOrderNetbookPanel { get { return this.tabButtonOrderNetbookPanel; } }

        public TabButtonSelectionModel()
        {
            this.tabButtonOrderLeftPanel = new List<ETabButtonsSelection>();
            this.tabButtonOrderNetbookPanel = new List<ETabButtonsSelection>();
            this.tabSelectionData = new List<TabButtonSelectionData>();
        }


        /// <summary>
        /// Check, whether the list contains a certain TabButtonSelection
        /// </summary>
        /// <param name="tabButtonSelection"></param>
        /// <returns></returns>
        public bool Contains(ETabButtonsSelection tabButtonSelection)
        {
            // Scans only the data entries. A button that is in an order list but has no data entry
            // gives false, and an empty model always gives false.
            foreach (TabButtonSelectionData data in this.tabSelectionData)
            {
                if (data.TabButtonsSelection == tabButtonSelection)
                    return true;
            }

            return false;
        }
    }
}
