/*
 * View model for a dialog that lists named entries, each held as a ListItem with text and an image
 * path, and returns the ones the user picks. Constructors fill the list from strings or ready-made
 * items and may append a localised "none" entry. They also set the window title to the app name
 * and command name joined by " | ". The Insert methods add entries afterwards. The select command
 * reads the picked rows from the list box inside the dialog and appends them to SelectedItems
 * before closing with a true result, while cancel closes with false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using LanneVio.UI;
using LanneVio.Localization;

namespace LanneVio.Core
{
    public class VmEntitySelector : VmContainerBase
    {
        private ObservableCollection<string> _itemNames = new ObservableCollection<string>();
        private ObservableCollection<ListItem> _listItems = new ObservableCollection<ListItem>();
        /// <summary>
        /// Text-only view of ListItems: the getter builds a fresh collection on each read, so edits
        /// to it do not reach the list, while the setter replaces all entries and gives each the
        /// current _imagePath.
        /// </summary>
        public ObservableCollection<string> ItemNames
        {
            get
            {
                var myItems = new ObservableCollection<string>(_listItems.Select(o => o.Text));
                return myItems;
            }
            set
            {
                // Clearing first means assigning names replaces the entries rather than appending;
                // the ListItems collection itself raises its own change events for the clear and
                // each add.
                _listItems.Clear();
                foreach (var v in value)
                {
                    _listItems.Add(new ListItem(v, _imagePath, ""));
                }
                OnPropertyChanged(nameof(ItemNames));
            }
        }

        public ObservableCollection<ListItem> ListItems
        {
            get { return _listItems; }
            // Replacing the collection changes the object that bound views see, while callers
            // holding the earlier reference keep the old one.
            set { _listItems = value; OnPropertyChanged(nameof(ListItems)); }
        }


        /// <summary>
        /// Default image for entries added by name; it stays empty unless a constructor is given a
        /// non-empty image.
        /// </summary>
        private string _imagePath = "";


        private string _selectedEntityName = "";
        public string SelectedEntityName
        {
            get
            {
                // Reads the current SelectedItem rather than a stored name, giving an empty string
                // when SelectedItem is null.
                if (_selectedItem != null) return _selectedItem.Text; else return "";
            }
        }

        private ObservableCollection<ListItem> _selectedListItems = new ObservableCollection<ListItem>();
        /// <summary>
        /// Starts as an empty placeholder item, so SelectedEntityName reads as empty before
        /// anything is picked.
        /// </summary>
        private ListItem _selectedItem = new ListItem("", "", "");
        public ListItem SelectedItem
        {
            get
            {
                return _selectedItem;
            }
            set
            {
                _selectedItem = value;
                OnPropertyChanged(nameof(SelectedItem));
            }
        }

        private ObservableCollection<string> _selectedEntityNames = new ObservableCollection<string>();
        /// <summary>
        /// Projection of SelectedItems to their Text, rebuilt on each read; with no selection it
        /// returns an empty collection, not null.
        /// </summary>
        public ObservableCollection<string> SelectedEntityNames
        {
            get
            {
                IEnumerable<string> myList = null;
                myList = _selectedListItems.Select(o => o.Text);
                ObservableCollection<string> returnVal = new ObservableCollection<string>();
                if (myList.Count() > 0)
                {
                    myList.Cast<string>().ToList().ForEach(returnVal.Add);
                }
                return returnVal;
            }
        }

        public ObservableCollection<ListItem> SelectedItems
        {
            // CommandSelect appends to this collection, so its contents build up across selects
            // unless a caller clears or replaces it.
            get { return _selectedListItems; }

            set { _selectedListItems = value; OnPropertyChanged(nameof(SelectedItems)); }
        }

        public bool ShowOutputButton
        {
            get { return showOutputButton; }
            set { showOutputButton = value; OnPropertyChanged(nameof(ShowOutputButton)); }
        }


        /// <summary>
        /// -1 stands for no selected row, the same value a list box uses.
        /// </summary>
        private int _selectedIndex = -1;
        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set { _selectedIndex = value; OnPropertyChanged(nameof(SelectedIndex)); }
        }

        /// <summary>
        /// Chooses single or multiple picking in the bound list box; it defaults to the first enum
        /// value, Single.
        /// </summary>
        private SelectionMode _multipleSelection;
        public SelectionMode MultipleSelection
        {
            get
            {
                return _multipleSelection;
            }
            set
            {
                _multipleSelection = value;
                OnPropertyChanged();
            }
        }

        private string subText = "";
        public string SubText
        {
            get
            {
                return subText;
            }
            set
            {
                subText = value;
                OnPropertyChanged(nameof(SubText));
            }
        }

        private bool showOutputButton = true;

        #region Initialization
        /// <summary>
        /// Parameterless form: title and command both use the localised select-entity label, and
        /// the list starts empty.
        /// </summary>
        public VmEntitySelector()
        {
            SetWindowDefaults(Translation.Label_SelectEntity, Translation.Label_SelectEntity);
            _itemNames = new ObservableCollection<string>();
        }

        /// <summary>
        /// Entries from this overload get no image, and the subtitle repeats the command name.
        /// </summary>
        public VmEntitySelector(string appName, string commandName, List<string> entityNames)
        {
            _selectedEntityName = "";
            SetWindowDefaults(appName, commandName);
            _listItems.Clear();
            foreach (var v in entityNames)
            {
                _listItems.Add(new ListItem(v, "", ""));
            }
            subText = commandName;
        }

        public VmEntitySelector(string appName, string commandName, List<string> entityNames, string image)
        {
            _selectedEntityName = "";
            SetWindowDefaults(appName, commandName);
            _imagePath = image;
            _listItems.Clear();
            foreach (var v in entityNames)
            {
                _listItems.Add(new ListItem(v, _imagePath, ""));
            }
            subText = commandName;
        }

        /// <summary>
        /// Each passed item's ImageSource is overwritten with image, so with the default empty
        /// string all items end up with no image; the same item objects are stored in the list.
        /// </summary>
        public VmEntitySelector(string appName, string commandName, List<ListItem> listItems, string image = "")
        {
            _selectedEntityName = "";
            SetWindowDefaults(appName, commandName);
            _listItems.Clear();
            if (image.Length > 0) _imagePath = image;
            foreach (var v in listItems)
            {
                v.ImageSource = image;
                _listItems.Add(v);
            }
            subText = commandName;
        }

        /// <summary>
        /// Same as the previous overload, but the subtitle is given separately instead of repeating
        /// the command name.
        /// </summary>
        public VmEntitySelector(string appName, string commandName, string subtext, List<ListItem> listItems, string image = "")
        {
            _selectedEntityName = "";
            SetWindowDefaults(appName, commandName);
            _listItems.Clear();
            if (image.Length > 0) _imagePath = image;
            foreach (var v in listItems)
            {
                v.ImageSource = image;
                _listItems.Add(v);
            }
            subText = subtext;
        }


        /// <summary>
        /// includeNone appends the localised "none" entry last and without an image; for example,
        /// names A and B with includeNone give A, B, none.
        /// </summary>
        public VmEntitySelector(string appName, string commandName, string subtext, List<string> entityNames,bool includeNone, string image = "")
        {
            _selectedEntityName = "";
            SetWindowDefaults(appName, commandName);
            _listItems.Clear();
            if (image.Length > 0) _imagePath = image;
            foreach (var v in entityNames)
            {
                this._listItems.Add(new ListItem(v, _imagePath, ""));
            }
            if (includeNone)
            {
                _listItems.Add(new ListItem(UIStrings.ListItemNone, "", ""));
            }
            subText = subtext;
        }


        /// <summary>
        /// None of the constructors here pass logo, so CommandIconPath stays empty for them.
        /// </summary>
        private void SetWindowDefaults(string appName, string commandName, string logo = "")
        {
            WindowTitle = appName + " | " + commandName;
            CommandName = commandName;
            CommandIconPath = logo;
        }

        /// <summary>
        /// An empty image falls back to _imagePath, so names added later match the constructor's
        /// entries.
        /// </summary>
        public void Insert(string name, string image = "")
        {
            if (image.Length > 0) _listItems.Add(new ListItem(name, image, "")); else _listItems.Add(new ListItem(name, _imagePath, ""));
        }

        public void Insert(ListItem item)
        {
            _listItems.Add(item);
        }

        /// <summary>
        /// index follows Collection.Insert: it must lie from 0 to Count inclusive, otherwise
        /// ArgumentOutOfRangeException is thrown.
        /// </summary>
        public void InsertAt(int index, string name, string image = "")
        {
            if (image.Length > 0) _listItems.Insert(index, new ListItem(name, image, "")); else _listItems.Insert(index, new ListItem(name, _imagePath, ""));
        }

        public void InsertAt(int index, ListItem item)
        {
            _listItems.Insert(index, item);
        }
        #endregion

        #region commands
        private ICommand _cancel;
        public ICommand CommandCancel
        {
            get
            {
                // Created on first read and then reused, so every binding gets the same command
                // instance.
                return _cancel ?? (_cancel = new RelayCommand(x =>
                {
                    // Resets the backing fields directly, so no change notifications are raised,
                    // and SelectedItems is left as it was.
                    _selectedIndex = -1;
                    _selectedEntityName = "";
                    if (_selectedEntityNames != null) _selectedEntityNames.Clear();

                    // The command parameter must be the dialog Window; with null, nothing closes.
                    if (x != null)
                    {
                        ((Window)x).DialogResult = false;
                        ((Window)x).Close();
                    }
                }));
            }
        }

        private ICommand _select;
        public ICommand CommandSelect
        {
            get
            {
                return _select ?? (_select = new RelayCommand(x =>
                {
                    if (x != null)
                    {
                        Window w = (Window)x;
                        // Only the Dlg_Container layout is searched: the first child of its
                        // ContentGrid must be a UC_ObjectListBox holding a ListBox named
                        // ObjectList, and for any other window the dialog still closes with true
                        // but nothing is added.
                        if (w.GetType() == typeof(Dlg_Container))
                        {
                            Grid content = w.FindName("ContentGrid") as Grid;
                            if (content.Children[0].GetType() == typeof(UC_ObjectListBox))
                            {
                                UC_ObjectListBox cur = content.Children[0] as UC_ObjectListBox;
                                if (cur != null)
                                {
                                    ListBox olb = cur.FindName("ObjectList") as ListBox;
                                    if (olb != null)
                                    {
                                        // Every selected row of the list box is appended, and
                                        // earlier contents of SelectedItems are kept.
                                        foreach (ListItem item in olb.SelectedItems)
                                        {
                                            SelectedItems.Add(item);
                                        }
                                    }
                                }
                            }
                        }
                        ((Window)x).DialogResult = true;
                        ((Window)x).Close();
                    }
                }));
            }
        }
        #endregion
    }
}
