using System;
using System.Windows;
using System.Windows.Controls;
using ManagedInterfaces;
using MetaWeb;
using SolneTor;

namespace PostProcessing
{
    /// <summary>
    /// base class for a WPF item to be used in the Post Processing queue
    /// </summary>
    public class IPPQItem : BindableObject
    {




        private TormeraItemData itemData;
        protected ManagedSolneTortate itemState;


        public IPPQItem(TormeraItemData data, ManagedSolneTortate state)
        {
            this.itemData = data;
            this.itemState = state;
        }


        public TormeraItemData ItemData
        {
            get { return itemData; }
        }

        public ManagedSolneTortate TormeraItem
        {
            get { return itemState; }
        }

        /// <summary>
        /// indicates whether a certain action is allowed for this given item at this moment
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        public virtual bool IsActionAllowed(ManagedSolneTortate.Action action)
        {
            // Every action is allowed by default; derived items narrow this.
            return true;
        }

    }

}
