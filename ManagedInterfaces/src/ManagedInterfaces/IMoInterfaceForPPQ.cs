/*
 * Declares two MO operations: adding one item returns a PPQJob, and deletion takes a list of file
 * paths.
 */
using System.Collections.Generic;

namespace ManagedInterfaces
{
    public interface IMoInterfaceForPPQ
    {
        PostProcessing.PPQJob addTormeraFileToMO(SolneTor.TormeraItemData itemData);
        void deleteTormeraFiles(List<string> filePaths);
    };
}
