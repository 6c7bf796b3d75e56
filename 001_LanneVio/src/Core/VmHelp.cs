/*
 * View model that exposes a list of software entries and three commands, each of which opens one
 * link of the entry passed as the command parameter through Utility.TryNavigateToLink.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using System.Linq;

namespace LanneVio.Core
{
    public class VmHelp
    {
        public List<SoftwareDefinition> Software { get; }
        public ICommand VideoHelp { get; }
        public ICommand HelpDesk { get; }
        public ICommand VersionHistory { get; }

        /// <summary>
        /// The sequence is read once with ToList, so later changes to the caller's collection do
        /// not show in Software, and null is refused at once.
        /// </summary>
        public VmHelp(IEnumerable<SoftwareDefinition> software)
        {
            if (software == null) throw new ArgumentNullException("software");
            Software = software.ToList();

            VideoHelp = new RelayCommand(parameter =>
            {
                // The binding must pass a SoftwareDefinition; any other parameter, or none, throws
                // instead of doing nothing.
                SoftwareDefinition sd = parameter as SoftwareDefinition;

                if (sd == null)
                    throw new InvalidOperationException("Expected a software to be passed");

                Utility.TryNavigateToLink(sd.VideoLink);
            });


            HelpDesk = new RelayCommand(parameter =>
            {
                SoftwareDefinition sd = parameter as SoftwareDefinition;

                if (sd == null)
                    throw new InvalidOperationException("Expected a software to be passed");

                Utility.TryNavigateToLink(sd.HelpDeskLink);
            });

            VersionHistory = new RelayCommand(parameter =>
            {
                SoftwareDefinition sd = parameter as SoftwareDefinition;

                if (sd == null)
                    throw new InvalidOperationException("Expected a software to be passed");

                Utility.TryNavigateToLink(sd.VersionHistoryLink);
            });
        }
    }
}
