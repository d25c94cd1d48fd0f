using System.Windows.Controls.Primitives;

namespace BelsaTra.Utils.GUI {
    /// <summary>
    /// Links several Selector controls to one shared selection view.
    /// </summary>
    public interface IMultiSelectCollectionView {
        /// <summary>
        /// Adds a new control.
        /// </summary>
        /// <param name="selector">The selector.</param>
        void AddControl(Selector selector);

        /// <summary>
        /// Removes the control.
        /// </summary>
        /// <param name="selector">The selector.</param>
        void RemoveControl(Selector selector);
    }
}
