/*
 * Bindable, XML-serializable record of one command: a Local and a Global name, a description, an
 * updates description and new/updated flags. Every property setter stores its field and then
 * raises PropertyChanged with the property's name, so bound views refresh. Setting Local also
 * copies the value into Global, which raises a second notification. The parameterless constructor
 * gives XmlSerializer an instance with empty strings and false flags, which it then fills from the
 * attributes.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace LanneVio.PackageData
{
    [Serializable]
    public class Command : INotifyPropertyChanged
    {
        private string _local;
        private string _global;
        private string _description;
        private string _updatesDescription;
        private bool _isNew;
        private bool _isUpdated;

        /// <summary>
        /// Assigning Local overwrites Global with the same value, so Global differs from Local only
        /// if Global is set afterwards.
        /// </summary>
        [XmlAttribute]
        public string Local
        {
            get => _local;
            set
            {
                _local = value;
                // This goes through the Global setter, so listeners get a Global notification
                // before the Local one.
                Global = value;
                OnPropertyChanged();
            }
        }
        
        [XmlAttribute]
        public string Global
        {
            get => _global;
            set
            {
                _global = value;
                OnPropertyChanged();
            }
        }

        [XmlAttribute]
        public string Description
        {
            get => _description;
            set
            {
                _description = value;
                OnPropertyChanged();
            }
        }

        [XmlAttribute]
        public string UpdatesDescription
        {
            get => _updatesDescription;
            set
            {
                _updatesDescription = value;
                OnPropertyChanged();
            }
        }

        [XmlAttribute]
        public bool IsNew
        {
            get => _isNew;
            set
            {
                _isNew = value;
                OnPropertyChanged();
            }
        }

        [XmlAttribute]
        public bool IsUpdated
        {
            get => _isUpdated;
            set
            {
               _isUpdated = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Command"/> class.
        /// </summary>
        /// <param name="local">The local.</param>
        /// <param name="global">The global.</param>
        /// <param name="description">The description.</param>
        /// <param name="updatesDescription">The updates description.</param>
        /// <param name="isNew">if set to <c>true</c> [is new].</param>
        /// <param name="isUpdated">if set to <c>true</c> [is updated].</param>
        public Command(string local, string global, string description, string updatesDescription, bool isNew, bool isUpdated)
        {
            // Local must be assigned before Global: Local's setter copies into Global, so
            // assigning Global second keeps the passed global value, while with these two lines
            // swapped Global would end up equal to local.
            Local = local;
            Global = global;
            Description = description;
            UpdatesDescription = updatesDescription;
            IsNew = isNew;
            IsUpdated = isUpdated;
        }   

        /// <summary>
        /// Initializes a new instance of the <see cref="Command"/> class.
        /// </summary>
        public Command()
        {
            Local = "";
            Global = "";
            Description = "";
            UpdatesDescription = "";
            IsNew = false;
            IsUpdated = false;
        }

        /// <summary>
        /// Keeps the event's delegate field out of binary serialization, so subscribers are not
        /// serialized along with the command.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // With no subscribers the event is null and nothing is raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

}
