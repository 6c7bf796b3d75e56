/*
 * Named, bindable group of Command objects that XmlSerializer reads and writes as one document.
 * GroupName is stored as an attribute and each Command in CommandList as a child element. Both
 * setters raise PropertyChanged, while additions and removals inside the list are reported by the
 * ObservableCollection itself.
 */
using LanneVio.Core;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace LanneVio.PackageData
{
    [Serializable]
    [XmlInclude(typeof(Commands))]
    [XmlInclude(typeof(Command))]
    public class Commands : INotifyPropertyChanged
    {
        private string _groupName;
        private ObservableCollection<Command> _commandList;

        [XmlAttribute]
        public string GroupName
        {
            get => _groupName;
            set
            {
                _groupName = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// XmlElement on a collection writes each item directly under the group element, named
        /// CommandList, with no wrapping list element.
        /// </summary>
        [XmlElement]
        public ObservableCollection<Command> CommandList
        {
            get => _commandList;
            set
            {
                _commandList = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Commands"/> class.
        /// </summary>
        /// <param name="groupName">Name of the group.</param>
        public Commands(string groupName)
        {
            // Both constructors start with an empty list, so CommandList is never null unless a
            // caller assigns null.
            GroupName = groupName;
            CommandList = new ObservableCollection<Command>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Commands"/> class.
        /// </summary>
        public Commands()
        {
            // Placeholder name used when XmlSerializer builds an instance; a GroupName attribute
            // in the file replaces it.
            GroupName = "TempCommandGroup";
            CommandList = new ObservableCollection<Command>();
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

}
